// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) base of the objects that carry property data:
// each property is kept under its numeric ID with the value that was set, and handed back as set.
using System;
using System.Collections.Generic;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFHandleObject
	{
		/// <summary>The property values by property ID.</summary>
		internal Dictionary<uint, object> PropertyData { get; set; } = new Dictionary<uint, object>();

		/// <summary>
		/// Reads a property. Fails (PropertyUnavailable) when it was never set and has no default, or holds another type.
		/// </summary>
		public uint GetPropertyDataWithID<T>(uint propertyID, out T value)
		{
			object data;
			if ((PropertyData.TryGetValue(propertyID, out data) || (data = DefaultPropertyData(propertyID, typeof(T))) != null) && data is T)
			{
				value = (T)data;
				return DPPMWareErrorCode.NoError;
			}
			value = default(T);
			return DPPMWareErrorCode.PropertyUnavailable;
		}

		/// <summary>The value a property has before it is set, as the type asked for (null: the property is unavailable until set).</summary>
		protected virtual object DefaultPropertyData(uint propertyID, Type type)
		{
			return null;
		}

		public uint SetPropertyDataWithID<T>(uint propertyID, T value)
		{
			return SetPropertyDataWithID(propertyID, value, true);
		}

		/// <summary>Sets a property; a changed value is passed on to OnPropertyDataChanged (nothing listens for notify here).</summary>
		public uint SetPropertyDataWithID<T>(uint propertyID, T value, bool notify)
		{
			object old;
			bool changed = !PropertyData.TryGetValue(propertyID, out old) || !Equals(old, value);
			PropertyData[propertyID] = value;
			if (changed)
			{
				OnPropertyDataChanged(propertyID);
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Whether the property holds a value (its on/off state).</summary>
		public uint GetPropertyStateWithID(uint propertyID, out bool state)
		{
			state = PropertyData.ContainsKey(propertyID) && !propertyStatesOff.Contains(propertyID);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The properties turned off (their values are kept for when they are turned on again).</summary>
		private readonly HashSet<uint> propertyStatesOff = new HashSet<uint>();

		/// <summary>Turns a property's state on or off.</summary>
		public uint SetPropertyStateWithID(uint propertyID, bool state)
		{
			bool changed = state ? propertyStatesOff.Remove(propertyID) : propertyStatesOff.Add(propertyID);
			if (changed)
			{
				OnPropertyDataChanged(propertyID);
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>A property as text, cut to maxLength characters.</summary>
		public uint GetPropertyStringDataWithID(uint propertyID, int maxLength, out string value)
		{
			object data;
			if (!PropertyData.TryGetValue(propertyID, out data) || data == null)
			{
				value = string.Empty;
				return DPPMWareErrorCode.PropertyUnavailable;
			}
			value = data.ToString();
			if (maxLength > 0 && value.Length > maxLength)
			{
				value = value.Substring(0, maxLength);
			}
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Whether the property still has its default (was never set).</summary>
		public uint IsPropertyDefaultValue(uint propertyID, out bool isDefault)
		{
			isDefault = !PropertyData.ContainsKey(propertyID);
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>Called when a property value changed (the recipe is then modified).</summary>
		protected virtual void OnPropertyDataChanged(uint propertyID)
		{
		}
	}
}
