/*
 * Describes which media, speed, MDI/MDIX, copper/fiber, master/slave and SFP options a device
 * offers, as public bool flags plus a maximum speed. EnableAll and DisableAll set every public
 * bool field at once by reflection. GenGroupProperty merges the flags of several devices by
 * logical OR and takes the largest MaxSpeed, giving one set that covers any option at least one
 * device offers.
 */
using CommonUse;
using System;
using System.Windows.Forms;

namespace BrineTia
{
	public class Property_MediaType
	{
		/// <summary>
		/// Auto and Force each have a master flag followed by per-speed flags; the names give the
		/// speed and, where a letter follows, half (H) or full (F) duplex.
		/// </summary>
		public bool UseAuto = false;
		public bool UseAuto10MH = false;
		public bool UseAuto10MF = false;
		public bool UseAuto100MH = false;
		public bool UseAuto100MF = false;
		public bool UseAuto1GH = false;
		public bool UseAuto1GF = false;
		public bool UseAuto2_5GH = false;
		public bool UseAuto2_5GF = false;
		public bool UseAuto5GH = false;
		public bool UseAuto5GF = false;
		public bool UseAuto10GF = false;
		public bool UseAuto25GF = false;
		public bool UseAuto40GF = false;
		public bool UseAuto50GF = false;
		public bool UseAuto100GF = false;
		public bool UseAuto200GF = false;
		public bool UseAuto400GF = false;
		public bool UseAuto500GF = false;
		public bool UseAuto1000GF = false;

		public bool UseForce = false;
		public bool UseForce10MH = false;
		public bool UseForce10MF = false;
		public bool UseForce100MH = false;
		public bool UseForce100MF = false;
		public bool UseForce1GH = false;
		public bool UseForce1GF = false;
		public bool UseForce2_5GH = false;
		public bool UseForce2_5GF = false;
		public bool UseForce5GH = false;
		public bool UseForce5GF = false;
		public bool UseForce10GF = false;
		public bool UseForce25GF = false;
		public bool UseForce40GF = false;
		public bool UseForce50GF = false;
		public bool UseForce100GF = false;
		public bool UseForce200GF = false;
		public bool UseForce400GF = false;
		public bool UseForce500GF = false;
		public bool UseForce1000GF = false;

		public bool UseLinkUpDown = false;

		/// <summary>
		/// These four start as true, unlike the other flags, but DisableAll also clears them, so in
		/// a merged set they are true only if some device has them.
		/// </summary>
		public bool UseMDIX = true;
		public bool UseAutoMDIX = true;
		public bool UseForceMDI_II = true;
		public bool UseForceMDI_X = true;

		public bool UseCopperFiber_1G = false;
		public bool UseCopperFiber_10G = false;
		/// <summary>
		/// Computed property, not a field, so EnableAll, DisableAll and GenGroupProperty never set
		/// it directly; it follows the two fields above.
		/// </summary>
		public bool UseCopperFiber
		{
			get
			{
				return UseCopperFiber_1G || UseCopperFiber_10G;
			}
		}

		/// <summary>
		/// Master/slave flags come in plain, per-speed and With_Auto / With_Force variants; all are
		/// merged by OR like the rest.
		/// </summary>
		public bool UseMasterSlave = false;
		public bool Use_AutoDetect = false;
		public bool Use_AutoMaster = false;
		public bool Use_AutoSlave = false;
		public bool Use_ManualMaster = false;
		public bool Use_ManualSlave = false;
		public bool Use_MasterSlave_With_1G = false;
		public bool Use_MasterSlave_With_2_5G = false;
		public bool Use_MasterSlave_With_5G = false;
		public bool Use_MasterSlave_With_10G = false;
		public bool Use_AutoDetect_With_Auto = false;
		public bool Use_AutoMaster_With_Auto = false;
		public bool Use_AutoSlave_With_Auto = false;
		public bool Use_ManualMaster_With_Auto = false;
		public bool Use_ManualSlave_With_Auto = false;
		public bool Use_AutoDetect_With_Force = false;
		public bool Use_AutoMaster_With_Force = false;
		public bool Use_AutoSlave_With_Force = false;
		public bool Use_ManualMaster_With_Force = false;
		public bool Use_ManualSlave_With_Force = false;

		/// <summary>
		/// An int, so the reflection loops skip it and GenGroupProperty never copies it; the merged
		/// result keeps 0.
		/// </summary>
		public int Default_MasterSlaveMode_Setting = 0;

		public int MaxSpeed =1000;        //詳列出該硬體device支援的最大速度,預設是1000M

		public bool UseSFPMode = false;

		/// <summary>
		/// Values run AutoDetect 0, ManualMaster 1, ManualSlave 2, AutoMaster 3, AutoSlave 4, so
		/// code casting ints to this type must keep that order.
		/// </summary>
		public enum MasterSlave
		{
			AutoDetect = 0,
			ManualMaster = 1,
			ManualSlave = 2,
			AutoMaster = 3,
			AutoSlave = 4
		}

		/// <summary>
		/// Walks the public fields of Property_MediaType and sets each bool to true, so a new bool
		/// field is covered without changes here; int fields, properties and the enum are
		/// untouched.
		/// </summary>
		public void EnableAll()
		{
			System.Reflection.FieldInfo[] fis = typeof(Property_MediaType).GetFields();

			for (int i = 0; i < fis.Length; i++)
			{
				if (fis[i].FieldType == typeof(bool))
				{
					fis[i].SetValue(this, true);
				}
			}
		}

		/// <summary>
		/// Same reflection walk as EnableAll, writing false to every public bool field.
		/// </summary>
		public void DisableAll()
		{
			System.Reflection.FieldInfo[] fis = typeof(Property_MediaType).GetFields();

			for (int i = 0; i < fis.Length; i++)
			{
				if (fis[i].FieldType == typeof(bool))
				{
					fis[i].SetValue(this, false);
				}
			}
		}

		/// <summary>
		/// A null array, or a null entry in it, throws when the loop reads it; an empty array
		/// returns every flag false and MaxSpeed 1000.
		/// </summary>
		public static Property_MediaType GenGroupProperty(Property_MediaType[] properties)
		{
			//based on all properties for multiple device

			Property_MediaType final = new Property_MediaType();
			// Starting from all false means a merged flag is true only if some device sets it.
			final.DisableAll();

			foreach (Property_MediaType p in properties)
			{
				// MaxSpeed starts at its default 1000 and is not lowered, so devices with 100 and
				// 2500 give 2500, while devices all at 100 still give 1000.
				final.MaxSpeed = Math.Max(final.MaxSpeed, p.MaxSpeed);
				if (p.UseAuto)
				{
					final.UseAuto = true;
				}
				if (p.UseAuto10MH)
				{
					final.UseAuto10MH = true;
				}
				if (p.UseAuto10MF)
				{
					final.UseAuto10MF = true;
				}
				if (p.UseAuto100MH)
				{
					final.UseAuto100MH = true;
				}
				if (p.UseAuto100MF)
				{
					final.UseAuto100MF = true;
				}
				if (p.UseAuto1GH)
				{
					final.UseAuto1GH = true;
				}
				if (p.UseAuto1GF)
				{
					final.UseAuto1GF = true;
				}
				if (p.UseAuto2_5GH)
				{
					final.UseAuto2_5GH = true;
				}
				if (p.UseAuto2_5GF)
				{
					final.UseAuto2_5GF = true;
				}
				if (p.UseAuto5GH)
				{
					final.UseAuto5GH = true;
				}
				if (p.UseAuto5GF)
				{
					final.UseAuto5GF = true;
				}
				if (p.UseAuto10GF)
				{
					final.UseAuto10GF = true;
				}
				if (p.UseAuto25GF)
				{
					final.UseAuto25GF = true;
				}
				if (p.UseAuto40GF)
				{
					final.UseAuto40GF = true;
				}
				if (p.UseAuto50GF)
				{
					final.UseAuto50GF = true;
				}
				if (p.UseAuto100GF)
				{
					final.UseAuto100GF = true;
				}
				if (p.UseAuto200GF)
				{
					final.UseAuto200GF = true;
				}
				if (p.UseAuto400GF)
				{
					final.UseAuto400GF = true;
				}
				if (p.UseAuto500GF)
				{
					final.UseAuto500GF = true;
				}
				if (p.UseAuto1000GF)
				{
					final.UseAuto1000GF = true;
				}

				if (p.UseForce)
				{
					final.UseForce = true;
				}
				if (p.UseForce10MH)
				{
					final.UseForce10MH = true;
				}
				if (p.UseForce10MF)
				{
					final.UseForce10MF = true;
				}
				if (p.UseForce100MH)
				{
					final.UseForce100MH = true;
				}
				if (p.UseForce100MF)
				{
					final.UseForce100MF = true;
				}
				if (p.UseForce1GH)
				{
					final.UseForce1GH = true;
				}
				if (p.UseForce1GF)
				{
					final.UseForce1GF = true;
				}
				if (p.UseForce2_5GH)
				{
					final.UseForce2_5GH = true;
				}
				if (p.UseForce2_5GF)
				{
					final.UseForce2_5GF = true;
				}
				if (p.UseForce5GH)
				{
					final.UseForce5GH = true;
				}
				if (p.UseForce5GF)
				{
					final.UseForce5GF = true;
				}
				if (p.UseForce10GF)
				{
					final.UseForce10GF = true;
				}
				if (p.UseForce25GF)
				{
					final.UseForce25GF = true;
				}
				if (p.UseForce40GF)
				{
					final.UseForce40GF = true;
				}
				if (p.UseForce50GF)
				{
					final.UseForce50GF = true;
				}
				if (p.UseForce100GF)
				{
					final.UseForce100GF = true;
				}
				if (p.UseForce200GF)
				{
					final.UseForce200GF = true;
				}
				if (p.UseForce400GF)
				{
					final.UseForce400GF = true;
				}
				if (p.UseForce500GF)
				{
					final.UseForce500GF = true;
				}
				if (p.UseForce1000GF)
				{
					final.UseForce1000GF = true;
				}
				if (p.UseLinkUpDown)
				{
					final.UseLinkUpDown = true;
				}
				// The MDI flags reach true only through this OR, since DisableAll cleared their
				// true defaults.
				if (p.UseMDIX)
				{
					final.UseMDIX = true;
				}
				if (p.UseAutoMDIX)
				{
					final.UseAutoMDIX = true;
				}
				if (p.UseForceMDI_II)
				{
					final.UseForceMDI_II = true;
				}
				if (p.UseForceMDI_X)
				{
					final.UseForceMDI_X = true;
				}
				if (p.UseCopperFiber_1G)
				{
					final.UseCopperFiber_1G = true;
				}
				if (p.UseCopperFiber_10G)
				{
					final.UseCopperFiber_10G = true;
				}
				if (p.UseMasterSlave)
				{
					final.UseMasterSlave = true;
				}
				if (p.Use_AutoDetect)
				{
					final.Use_AutoDetect = true;
				}
				if (p.Use_AutoMaster)
				{
					final.Use_AutoMaster = true;
				}
				if (p.Use_AutoSlave)
				{
					final.Use_AutoSlave = true;
				}
				if (p.Use_ManualMaster)
				{
					final.Use_ManualMaster = true;
				}
				if (p.Use_ManualSlave)
				{
					final.Use_ManualSlave = true;
				}
				if (p.Use_MasterSlave_With_1G)
				{
					final.Use_MasterSlave_With_1G = true;
				}
				if (p.Use_MasterSlave_With_2_5G)
				{
					final.Use_MasterSlave_With_2_5G = true;
				}
				if (p.Use_MasterSlave_With_5G)
				{
					final.Use_MasterSlave_With_5G = true;
				}
				if (p.Use_MasterSlave_With_10G)
				{
					final.Use_MasterSlave_With_10G = true;
				}
				if (p.Use_AutoDetect_With_Auto)
				{
					final.Use_AutoDetect_With_Auto = true;
				}
				if (p.Use_AutoMaster_With_Auto)
				{
					final.Use_AutoMaster_With_Auto = true;
				}
				if (p.Use_AutoSlave_With_Auto)
				{
					final.Use_AutoSlave_With_Auto = true;
				}
				if (p.Use_ManualMaster_With_Auto)
				{
					final.Use_ManualMaster_With_Auto = true;
				}
				if (p.Use_ManualSlave_With_Auto)
				{
					final.Use_ManualSlave_With_Auto = true;
				}
				if (p.Use_AutoDetect_With_Force)
				{
					final.Use_AutoDetect_With_Force = true;
				}
				if (p.Use_AutoMaster_With_Force)
				{
					final.Use_AutoMaster_With_Force = true;
				}
				if (p.Use_AutoSlave_With_Force)
				{
					final.Use_AutoSlave_With_Force = true;
				}
				if (p.Use_ManualMaster_With_Force)
				{
					final.Use_ManualMaster_With_Force = true;
				}
				if (p.Use_ManualSlave_With_Force)
				{
					final.Use_ManualSlave_With_Force = true;
				}
				// The flag list here is written out by hand, so a new bool field must also get its
				// own OR step or it stays false in the merged result.
				if (p.UseSFPMode)
				{
					final.UseSFPMode = true;
				}
			}

			// The result is a new object; the input properties are only read.
			return final;

		}
	}
}
