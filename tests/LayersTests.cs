/*
 * Checks the static Layers getters against their flags: with all three flags off, each returns the
 * default mask or name, except the visibility getter, which returns the visibility-obstructor
 * name.
 */
using Xunit;

namespace Selvovan.Standoff.Core.Tests
{
	public class LayersTests
	{
		[Fact]
		public void LayersFollowTheirFlags()
		{
			Assert.Equal(Layers.DefaultLayerMask, Layers.GetBulletOrDefaultLayerMask());
			Assert.Equal(Layers.DefaultLayerMask, Layers.GetDynamicOcclusionOrDefaultMask());
			Assert.Equal(Layers.DefaultLayerName, Layers.GetBulletOrDefaultLayerName());
			Assert.Equal(Layers.DefaultLayerName, Layers.GetDynamicOcclusionOrDefaultLayerName());
			Assert.Equal(Layers.VisibilityObstructorLayerName, Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName());
			// The flags are static and shared across tests, so the finally block resets them to
			// false whatever the assertions do.
			Layers.UseBulletLayer = true;
			Layers.UseDynamicOcclusionLayer = true;
			Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = true;
			try
			{
				Assert.Equal(16384, Layers.GetBulletOrDefaultLayerMask());
				Assert.Equal(32768, Layers.GetDynamicOcclusionOrDefaultMask());
				Assert.Equal("BulletLayer", Layers.GetBulletOrDefaultLayerName());
				Assert.Equal("DynamicOcclusion", Layers.GetDynamicOcclusionOrDefaultLayerName());
				// With its flag on, this getter switches to the dynamic occlusion name.
				Assert.Equal("DynamicOcclusion", Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName());
			}
			finally
			{
				Layers.UseBulletLayer = false;
				Layers.UseDynamicOcclusionLayer = false;
				Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = false;
			}
		}
	}
}
