/*
 * Central table of Unity layer indices, layer names and bit masks for physics and rendering
 * queries. Each mask is 1 << its layer index: for example Fps 8 gives 256 and Decals 23 gives
 * 8388608. Three static switches choose at run time between dedicated layers (bullet, dynamic
 * occlusion) and fallbacks (Default, VisibilityObstructor). The getters read those switches on
 * every call, so the switches must be set before any layer or mask is resolved.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Selvovan.Standoff.Core
{
	public class Layers
	{
		public const int Default = 0;

		public const int IgnoreRaycast = 2;

		public const int Water = 4;

		public const int Fps = 8;

		public const int CharacterControllerTrigger = 9;

		public const int Weapon = 10;

		public const int Character = 11;

		public const int Player = 12;

		public const int BulletLayer = 14;

		public const int DynamicOcclusion = 15;

		public const int CustomGameComponent = 16;

		public const int InventoryInspect = 17;

		public const int BulletTraceCameraTrigger = 19;

		public const int EnvironmentalSoundZoneLayer = 20;

		public const int EnvironmentalSoundTriggerLayer = 21;

		public const int Grenade = 22;

		public const int DecalsLayer = 23;

		public const int VisibilityObstrucor = 24;

		public const int GrenadeDynamicCollision = 25;

		public const int MainCameraPostProcessLayer = 26;

		public const int FPSCameraPostProcessLayer = 27;

		public const int ReverberationZone = 28;

		public const int SantaHatLayer = 30;

		public const int ColliderCheatDetectionLayer = 30;

		public const int CharmSimulation = 31;

		public const string DefaultLayerName = "Default";

		public const string WaterLayerName = "Water";

		public const string PlayerHitboxName = "PlayerHitbox";

		public const string PlayerHitTriggerName = "PlayerHitTrigger";

		public const string VisibilityObstructorLayerName = "VisibilityObstructor";

		/// <summary>
		/// Single-layer masks matching the indices above, e.g. 1 &lt;&lt; 4 = 16 for Water and 1
		/// &lt;&lt; 30 = 1073741824 for ColliderCheatDetectionLayer.
		/// </summary>
		public const int WaterLayerMask = 16;

		public const int FpsLayerMask = 256;

		public const int DefaultLayerMask = 1;

		public const int DecalsLayerMask = 8388608;

		public const int BulletTraceCameraTriggerMask = 524288;

		public const int ColliderCheatDetectionLayerMask = 1073741824;

		public const int ReverberationZoneMask = 268435456;

		/// <summary>
		/// The private names and masks are reachable only through the getters below, which choose
		/// between them and the Default values.
		/// </summary>
		private const string BulletLayerName = "BulletLayer";

		private const string DynamicOcclusionLayerName = "DynamicOcclusion";

		/// <summary>
		/// 1 &lt;&lt; 14, matching BulletLayer; 32768 below is 1 &lt;&lt; 15, matching
		/// DynamicOcclusion.
		/// </summary>
		private const int BulletLayerMask = 16384;

		private const int DynamicOcclusionMask = 32768;

		/// <summary>
		/// When true, the bullet getters return BulletLayer values instead of Default.
		/// </summary>
		public static bool UseBulletLayer;

		public static bool UseDynamicOcclusionLayer;

		/// <summary>
		/// Read only by GetVisibilityObstructorOrDynamicOcclusionLayerName; no mask getter depends
		/// on it.
		/// </summary>
		public static bool UseDynamicOcclusionLayerAsVisibilityObstructorLayer;

		/// <summary>
		/// Returns a mask for a single layer, not a combination: 16384 when UseBulletLayer is set,
		/// otherwise 1.
		/// </summary>
		public static int GetBulletOrDefaultLayerMask()
		{
			return UseBulletLayer ? BulletLayerMask : DefaultLayerMask;
		}

		public static int GetDynamicOcclusionOrDefaultMask()
		{
			return UseDynamicOcclusionLayer ? DynamicOcclusionMask : DefaultLayerMask;
		}

		public static string GetBulletOrDefaultLayerName()
		{
			return UseBulletLayer ? BulletLayerName : DefaultLayerName;
		}

		public static string GetDynamicOcclusionOrDefaultLayerName()
		{
			return UseDynamicOcclusionLayer ? DynamicOcclusionLayerName : DefaultLayerName;
		}

		/// <summary>
		/// Unlike the other getters, the fallback here is VisibilityObstructor, not Default.
		/// </summary>
		public static string GetVisibilityObstructorOrDynamicOcclusionLayerName()
		{
			return UseDynamicOcclusionLayerAsVisibilityObstructorLayer ? DynamicOcclusionLayerName : VisibilityObstructorLayerName;
		}
	}
}
