/*
 * Converts sufferingshot.DataBase.SaveDataList to and from ES3 data by storing every value under a
 * string key. WriteObject emits 106 private-field keys and then 50 public-property keys, so most
 * values are stored twice. ReadObject goes through whatever keys the reader holds and matches each
 * one by name in a switch. It assigns the value either straight into the private field or through
 * the public setter. The parameterless ReadObject builds a fresh SaveDataList and hands it to the
 * filling overload, and the key strings in the attribute, the writer calls and the switch cases
 * must stay identical for values to round-trip.
 */
using System;
using UnityEngine;
using ES3Internal;

namespace ES3Types
{
// Preserve keeps Unity's managed code stripping from removing this class, since nothing in this
// file constructs it. The attribute below lists all 156 keys this type reads and writes. First
// come 106 names in angle brackets, which match private fields looked up by name, then 50 public
// property names. The property half covers only ClearWorld1 and ClearWorld2, ClearStaga1_x and
// ClearStaga2_x, and ClearMission1_x and ClearMission2_x. The entries for numbers 3 to 6 exist
// only in the private-field half.
[UnityEngine.Scripting.Preserve]
[ES3PropertiesAttribute(new string[]{"<GamePlayTime>k__BackingField", "<FirstRecordPlayTime>k__BackingField", "<SecondRecordPlayTime>k__BackingField", "<ThirdRecordPlayTime>k__BackingField", "<Id>k__BackingField", "<Name>k__BackingField", "<MaxHp>k__BackingField", "<Hp>k__BackingField", "<MaxMp>k__BackingField", "<Mp>k__BackingField", "<Atk>k__BackingField", "<Def>k__BackingField", "<Skill1>k__BackingField", "<Skill2>k__BackingField", "<Skill3>k__BackingField", "<Skill4>k__BackingField", "<SpeedLevel>k__BackingField", "<HpLevel>k__BackingField", "<MpLevel>k__BackingField", "<AtkLevel>k__BackingField", "<DefLevel>k__BackingField", "<Point>k__BackingField", "<ClearWorld1>k__BackingField", "<ClearWorld2>k__BackingField", "<ClearWorld3>k__BackingField", "<ClearWorld4>k__BackingField", "<ClearWorld5>k__BackingField", "<ClearWorld6>k__BackingField", "<ClearStaga1_1>k__BackingField", "<ClearStaga1_2>k__BackingField", "<ClearStaga1_3>k__BackingField", "<ClearStaga1_4>k__BackingField", "<ClearStaga1_5>k__BackingField", "<ClearStaga1_6>k__BackingField", "<ClearStaga2_1>k__BackingField", "<ClearStaga2_2>k__BackingField", "<ClearStaga2_3>k__BackingField", "<ClearStaga2_4>k__BackingField", "<ClearStaga2_5>k__BackingField", "<ClearStaga2_6>k__BackingField", "<ClearStaga3_1>k__BackingField", "<ClearStaga3_2>k__BackingField", "<ClearStaga3_3>k__BackingField", "<ClearStaga3_4>k__BackingField", "<ClearStaga3_5>k__BackingField", "<ClearStaga3_6>k__BackingField", "<ClearStaga4_1>k__BackingField", "<ClearStaga4_2>k__BackingField", "<ClearStaga4_3>k__BackingField", "<ClearStaga4_4>k__BackingField", "<ClearStaga4_5>k__BackingField", "<ClearStaga4_6>k__BackingField", "<ClearStaga5_1>k__BackingField", "<ClearStaga5_2>k__BackingField", "<ClearStaga5_3>k__BackingField", "<ClearStaga5_4>k__BackingField", "<ClearStaga5_5>k__BackingField", "<ClearStaga5_6>k__BackingField", "<ClearStaga6_1>k__BackingField", "<ClearStaga6_2>k__BackingField", "<ClearStaga6_3>k__BackingField", "<ClearStaga6_4>k__BackingField", "<ClearStaga6_5>k__BackingField", "<ClearStaga6_6>k__BackingField", "<ClearMission1_1>k__BackingField", "<ClearMission1_2>k__BackingField", "<ClearMission1_3>k__BackingField", "<ClearMission1_4>k__BackingField", "<ClearMission1_5>k__BackingField", "<ClearMission1_6>k__BackingField", "<ClearMission2_1>k__BackingField", "<ClearMission2_2>k__BackingField", "<ClearMission2_3>k__BackingField", "<ClearMission2_4>k__BackingField", "<ClearMission2_5>k__BackingField", "<ClearMission2_6>k__BackingField", "<ClearMission3_1>k__BackingField", "<ClearMission3_2>k__BackingField", "<ClearMission3_3>k__BackingField", "<ClearMission3_4>k__BackingField", "<ClearMission3_5>k__BackingField", "<ClearMission3_6>k__BackingField", "<ClearMission4_1>k__BackingField", "<ClearMission4_2>k__BackingField", "<ClearMission4_3>k__BackingField", "<ClearMission4_4>k__BackingField", "<ClearMission4_5>k__BackingField", "<ClearMission4_6>k__BackingField", "<ClearMission5_1>k__BackingField", "<ClearMission5_2>k__BackingField", "<ClearMission5_3>k__BackingField", "<ClearMission5_4>k__BackingField", "<ClearMission5_5>k__BackingField", "<ClearMission5_6>k__BackingField", "<ClearMission6_1>k__BackingField", "<ClearMission6_2>k__BackingField", "<ClearMission6_3>k__BackingField", "<ClearMission6_4>k__BackingField", "<ClearMission6_5>k__BackingField", "<ClearMission6_6>k__BackingField", "<ScreenId>k__BackingField", "<FullScreenCheck>k__BackingField", "<AudioBgm>k__BackingField", "<AudioSe>k__BackingField", "<SaveDataExist>k__BackingField", "<SaveDateText>k__BackingField", "Id", "Name", "MaxHp", "Hp", "MaxMp", "Mp", "Atk", "Def", "Skill1", "Skill2", "Skill3", "Skill4", "SpeedLevel", "HpLevel", "MpLevel", "AtkLevel", "DefLevel", "Point", "ClearWorld1", "ClearWorld2", "ClearStaga1_1", "ClearStaga1_2", "ClearStaga1_3", "ClearStaga1_4", "ClearStaga1_5", "ClearStaga1_6", "ClearStaga2_1", "ClearStaga2_2", "ClearStaga2_3", "ClearStaga2_4", "ClearStaga2_5", "ClearStaga2_6", "ClearMission1_1", "ClearMission1_2", "ClearMission1_3", "ClearMission1_4", "ClearMission1_5", "ClearMission1_6", "ClearMission2_1", "ClearMission2_2", "ClearMission2_3", "ClearMission2_4", "ClearMission2_5", "ClearMission2_6", "ScreenId", "FullScreenCheck", "AudioBgm", "AudioSe", "SaveDataExist", "SaveDateText"})]
public class ES3UserType_SaveDataList : ES3ObjectType
{
	// Holds the most recently constructed serializer. The constructor overwrites it on each
	// construction, so it stays null until the first instance exists. It is a public static field
	// typed as the base ES3Type, so it can be passed wherever an ES3Type is expected, as
	// WriteObject does with ES3Type_int.Instance and the other built-in types.
	public static ES3Type Instance = null;

	// Passes the SaveDataList type to the ES3ObjectType base so this serializer is tied to exactly
	// that type. It then registers itself in the static Instance and sets the inherited priority
	// field to 1. Further instances replace the static reference rather than adding to it.
	public ES3UserType_SaveDataList() : base(typeof(sufferingshot.DataBase.SaveDataList)){ Instance = this; priority = 1;}


	// Writes the object as a flat sequence of named entries, and their order matters when loading.
	// ReadObject handles keys in the order the reader yields them, so writing every private field
	// before any property means the property setters run last when this output is read back. Each
	// of the 50 shared values appears twice: Hp, for example, is written under
	// "<Hp>k__BackingField" and again under "Hp", both taken from the same instance at the same
	// moment.
	protected override void WriteObject(object obj, ES3Writer writer)
	{
		// The cast throws InvalidCastException if obj is some other type, so this writer accepts
		// only SaveDataList instances.
		var instance = (sufferingshot.DataBase.SaveDataList)obj;
		
		// WritePrivateField receives just the field name and the object, so the field's value and
		// type are resolved by name at run time, and a misspelt or renamed field here is not
		// caught when compiling. The four play-time values are written only this way, with no
		// matching property key, so they are restored purely through their fields.
		writer.WritePrivateField("<GamePlayTime>k__BackingField", instance);
		writer.WritePrivateField("<FirstRecordPlayTime>k__BackingField", instance);
		writer.WritePrivateField("<SecondRecordPlayTime>k__BackingField", instance);
		writer.WritePrivateField("<ThirdRecordPlayTime>k__BackingField", instance);
		// The next 18 fields, Id through Point, each also get a plain-name property entry further
		// down that repeats the same value.
		writer.WritePrivateField("<Id>k__BackingField", instance);
		writer.WritePrivateField("<Name>k__BackingField", instance);
		writer.WritePrivateField("<MaxHp>k__BackingField", instance);
		writer.WritePrivateField("<Hp>k__BackingField", instance);
		writer.WritePrivateField("<MaxMp>k__BackingField", instance);
		writer.WritePrivateField("<Mp>k__BackingField", instance);
		writer.WritePrivateField("<Atk>k__BackingField", instance);
		writer.WritePrivateField("<Def>k__BackingField", instance);
		writer.WritePrivateField("<Skill1>k__BackingField", instance);
		writer.WritePrivateField("<Skill2>k__BackingField", instance);
		writer.WritePrivateField("<Skill3>k__BackingField", instance);
		writer.WritePrivateField("<Skill4>k__BackingField", instance);
		writer.WritePrivateField("<SpeedLevel>k__BackingField", instance);
		writer.WritePrivateField("<HpLevel>k__BackingField", instance);
		writer.WritePrivateField("<MpLevel>k__BackingField", instance);
		writer.WritePrivateField("<AtkLevel>k__BackingField", instance);
		writer.WritePrivateField("<DefLevel>k__BackingField", instance);
		writer.WritePrivateField("<Point>k__BackingField", instance);
		// All six ClearWorld fields are saved here, but only ClearWorld1 and ClearWorld2 receive a
		// second, property-based entry below. ClearWorld3 to ClearWorld6 therefore reach the file
		// only through these field keys.
		writer.WritePrivateField("<ClearWorld1>k__BackingField", instance);
		writer.WritePrivateField("<ClearWorld2>k__BackingField", instance);
		writer.WritePrivateField("<ClearWorld3>k__BackingField", instance);
		writer.WritePrivateField("<ClearWorld4>k__BackingField", instance);
		writer.WritePrivateField("<ClearWorld5>k__BackingField", instance);
		writer.WritePrivateField("<ClearWorld6>k__BackingField", instance);
		// The 36 ClearStaga fields follow a row_column pattern from 1_1 to 6_6 and are written row
		// by row. The ReadObject switch lists the same 36 names in the same order, which keeps the
		// two methods easy to compare when one is edited.
		writer.WritePrivateField("<ClearStaga1_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga1_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga1_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga1_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga1_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga1_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga2_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga2_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga2_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga2_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga2_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga2_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga3_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga3_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga3_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga3_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga3_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga3_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga4_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga4_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga4_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga4_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga4_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga4_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga5_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga5_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga5_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga5_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga5_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga5_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga6_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga6_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga6_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga6_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga6_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearStaga6_6>k__BackingField", instance);
		// The 36 ClearMission fields hold bool arrays rather than single flags. Each array is
		// written at whatever length it has, so the saved data carries the array size instead of
		// this code assuming one.
		writer.WritePrivateField("<ClearMission1_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission1_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission1_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission1_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission1_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission1_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission2_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission2_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission2_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission2_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission2_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission2_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission3_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission3_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission3_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission3_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission3_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission3_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission4_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission4_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission4_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission4_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission4_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission4_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission5_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission5_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission5_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission5_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission5_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission5_6>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission6_1>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission6_2>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission6_3>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission6_4>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission6_5>k__BackingField", instance);
		writer.WritePrivateField("<ClearMission6_6>k__BackingField", instance);
		// The last six fields are an int, a bool, two floats, another bool and a string. Together
		// with the 100 above they make the 106 private-field entries listed first in the
		// attribute.
		writer.WritePrivateField("<ScreenId>k__BackingField", instance);
		writer.WritePrivateField("<FullScreenCheck>k__BackingField", instance);
		writer.WritePrivateField("<AudioBgm>k__BackingField", instance);
		writer.WritePrivateField("<AudioSe>k__BackingField", instance);
		writer.WritePrivateField("<SaveDataExist>k__BackingField", instance);
		writer.WritePrivateField("<SaveDateText>k__BackingField", instance);
		// From here each entry is taken through the public getter with an explicit ES3Type, so the
		// stored value is whatever the getter returns. The type passed matches the property: float
		// for MaxHp through Def, and int for Id, the four Skill values, the levels and Point.
		writer.WriteProperty("Id", instance.Id, ES3Type_int.Instance);
		// Name and, at the end, SaveDateText are the only strings among the property entries.
		// Every other property entry is a number, a bool or a bool array.
		writer.WriteProperty("Name", instance.Name, ES3Type_string.Instance);
		writer.WriteProperty("MaxHp", instance.MaxHp, ES3Type_float.Instance);
		writer.WriteProperty("Hp", instance.Hp, ES3Type_float.Instance);
		writer.WriteProperty("MaxMp", instance.MaxMp, ES3Type_float.Instance);
		writer.WriteProperty("Mp", instance.Mp, ES3Type_float.Instance);
		writer.WriteProperty("Atk", instance.Atk, ES3Type_float.Instance);
		writer.WriteProperty("Def", instance.Def, ES3Type_float.Instance);
		writer.WriteProperty("Skill1", instance.Skill1, ES3Type_int.Instance);
		writer.WriteProperty("Skill2", instance.Skill2, ES3Type_int.Instance);
		writer.WriteProperty("Skill3", instance.Skill3, ES3Type_int.Instance);
		writer.WriteProperty("Skill4", instance.Skill4, ES3Type_int.Instance);
		writer.WriteProperty("SpeedLevel", instance.SpeedLevel, ES3Type_int.Instance);
		writer.WriteProperty("HpLevel", instance.HpLevel, ES3Type_int.Instance);
		writer.WriteProperty("MpLevel", instance.MpLevel, ES3Type_int.Instance);
		writer.WriteProperty("AtkLevel", instance.AtkLevel, ES3Type_int.Instance);
		writer.WriteProperty("DefLevel", instance.DefLevel, ES3Type_int.Instance);
		writer.WriteProperty("Point", instance.Point, ES3Type_int.Instance);
		// Only ClearWorld1 and ClearWorld2 appear as properties. A file written by this method
		// therefore contains 8 ClearWorld keys: six field keys plus these two.
		writer.WriteProperty("ClearWorld1", instance.ClearWorld1, ES3Type_bool.Instance);
		writer.WriteProperty("ClearWorld2", instance.ClearWorld2, ES3Type_bool.Instance);
		// The 12 ClearStaga property entries cover 1_1 to 2_6 only, matching the property half of
		// the attribute. ClearStaga3_1 to 6_6 rely on their field keys alone.
		writer.WriteProperty("ClearStaga1_1", instance.ClearStaga1_1, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga1_2", instance.ClearStaga1_2, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga1_3", instance.ClearStaga1_3, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga1_4", instance.ClearStaga1_4, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga1_5", instance.ClearStaga1_5, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga1_6", instance.ClearStaga1_6, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga2_1", instance.ClearStaga2_1, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga2_2", instance.ClearStaga2_2, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga2_3", instance.ClearStaga2_3, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga2_4", instance.ClearStaga2_4, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga2_5", instance.ClearStaga2_5, ES3Type_bool.Instance);
		writer.WriteProperty("ClearStaga2_6", instance.ClearStaga2_6, ES3Type_bool.Instance);
		// ES3Type_boolArray handles each ClearMission array as a whole. The getter's result, null
		// or not, is passed straight to it, so how a null array is stored is left to that type.
		writer.WriteProperty("ClearMission1_1", instance.ClearMission1_1, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission1_2", instance.ClearMission1_2, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission1_3", instance.ClearMission1_3, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission1_4", instance.ClearMission1_4, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission1_5", instance.ClearMission1_5, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission1_6", instance.ClearMission1_6, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission2_1", instance.ClearMission2_1, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission2_2", instance.ClearMission2_2, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission2_3", instance.ClearMission2_3, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission2_4", instance.ClearMission2_4, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission2_5", instance.ClearMission2_5, ES3Type_boolArray.Instance);
		writer.WriteProperty("ClearMission2_6", instance.ClearMission2_6, ES3Type_boolArray.Instance);
		// The final six property entries mirror the last six private fields. That brings the total
		// to 50 property keys and 156 keys per SaveDataList.
		writer.WriteProperty("ScreenId", instance.ScreenId, ES3Type_int.Instance);
		writer.WriteProperty("FullScreenCheck", instance.FullScreenCheck, ES3Type_bool.Instance);
		writer.WriteProperty("AudioBgm", instance.AudioBgm, ES3Type_float.Instance);
		writer.WriteProperty("AudioSe", instance.AudioSe, ES3Type_float.Instance);
		writer.WriteProperty("SaveDataExist", instance.SaveDataExist, ES3Type_bool.Instance);
		writer.WriteProperty("SaveDateText", instance.SaveDateText, ES3Type_string.Instance);
	}

	// Fills an existing SaveDataList from the keys the reader currently holds. A key absent from
	// the data leaves the object's current value untouched, and a key the switch does not know is
	// skipped, so data with extra or fewer entries still loads. When both the field key and the
	// property key are present, as in anything WriteObject produced, the value is assigned twice:
	// first straight into the field, then again through the setter.
	protected override void ReadObject<T>(ES3Reader reader, object obj)
	{
		// Casting first means a wrong object type fails with InvalidCastException before any value
		// is read, leaving the object unchanged.
		var instance = (sufferingshot.DataBase.SaveDataList)obj;
		// Keys are handled one at a time in the order the reader yields them. Every branch
		// consumes the value belonging to its key, either by reading it or through Skip, so the
		// loop moves on cleanly to the next key.
		foreach(string propertyName in reader.Properties)
		{
			// A key matches a case only if it is identical to the label, character for character
			// and in case. Renaming a field or property in SaveDataList without keeping the old
			// label here sends its saved value to the default branch, where it is dropped without
			// any error.
			switch(propertyName)
			{
				
				// Field branches call Read with only a type argument and then SetPrivateField,
				// which finds the field by name and writes it directly, bypassing any property
				// setter. The type argument has to equal the field's type; System.Single is C#'s
				// float, matching what the writer stored.
				case "<GamePlayTime>k__BackingField":
					reader.SetPrivateField("<GamePlayTime>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<FirstRecordPlayTime>k__BackingField":
					reader.SetPrivateField("<FirstRecordPlayTime>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<SecondRecordPlayTime>k__BackingField":
					reader.SetPrivateField("<SecondRecordPlayTime>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<ThirdRecordPlayTime>k__BackingField":
					reader.SetPrivateField("<ThirdRecordPlayTime>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				// Id, the four Skill values, the levels and Point are read as System.Int32. For
				// example, a saved Point of 12 lands in "<Point>k__BackingField" here. With data
				// from WriteObject, it is then assigned again as 12 through the Point setter later
				// in the same loop.
				case "<Id>k__BackingField":
					reader.SetPrivateField("<Id>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<Name>k__BackingField":
					reader.SetPrivateField("<Name>k__BackingField", reader.Read<System.String>(), instance);
					break;
				case "<MaxHp>k__BackingField":
					reader.SetPrivateField("<MaxHp>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<Hp>k__BackingField":
					reader.SetPrivateField("<Hp>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<MaxMp>k__BackingField":
					reader.SetPrivateField("<MaxMp>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<Mp>k__BackingField":
					reader.SetPrivateField("<Mp>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<Atk>k__BackingField":
					reader.SetPrivateField("<Atk>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<Def>k__BackingField":
					reader.SetPrivateField("<Def>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<Skill1>k__BackingField":
					reader.SetPrivateField("<Skill1>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<Skill2>k__BackingField":
					reader.SetPrivateField("<Skill2>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<Skill3>k__BackingField":
					reader.SetPrivateField("<Skill3>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<Skill4>k__BackingField":
					reader.SetPrivateField("<Skill4>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<SpeedLevel>k__BackingField":
					reader.SetPrivateField("<SpeedLevel>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<HpLevel>k__BackingField":
					reader.SetPrivateField("<HpLevel>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<MpLevel>k__BackingField":
					reader.SetPrivateField("<MpLevel>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<AtkLevel>k__BackingField":
					reader.SetPrivateField("<AtkLevel>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<DefLevel>k__BackingField":
					reader.SetPrivateField("<DefLevel>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<Point>k__BackingField":
					reader.SetPrivateField("<Point>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				// All six ClearWorld fields are restored from their field keys. For ClearWorld3 to
				// ClearWorld6 these branches are the only place the value is read back, since no
				// plain-name case exists for them.
				case "<ClearWorld1>k__BackingField":
					reader.SetPrivateField("<ClearWorld1>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearWorld2>k__BackingField":
					reader.SetPrivateField("<ClearWorld2>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearWorld3>k__BackingField":
					reader.SetPrivateField("<ClearWorld3>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearWorld4>k__BackingField":
					reader.SetPrivateField("<ClearWorld4>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearWorld5>k__BackingField":
					reader.SetPrivateField("<ClearWorld5>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearWorld6>k__BackingField":
					reader.SetPrivateField("<ClearWorld6>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				// Each of the 36 ClearStaga branches reads one System.Boolean. If a file lacks,
				// say, "<ClearStaga4_2>k__BackingField", that case is never entered and the flag
				// keeps the value the object already had.
				case "<ClearStaga1_1>k__BackingField":
					reader.SetPrivateField("<ClearStaga1_1>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga1_2>k__BackingField":
					reader.SetPrivateField("<ClearStaga1_2>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga1_3>k__BackingField":
					reader.SetPrivateField("<ClearStaga1_3>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga1_4>k__BackingField":
					reader.SetPrivateField("<ClearStaga1_4>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga1_5>k__BackingField":
					reader.SetPrivateField("<ClearStaga1_5>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga1_6>k__BackingField":
					reader.SetPrivateField("<ClearStaga1_6>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga2_1>k__BackingField":
					reader.SetPrivateField("<ClearStaga2_1>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga2_2>k__BackingField":
					reader.SetPrivateField("<ClearStaga2_2>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga2_3>k__BackingField":
					reader.SetPrivateField("<ClearStaga2_3>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga2_4>k__BackingField":
					reader.SetPrivateField("<ClearStaga2_4>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga2_5>k__BackingField":
					reader.SetPrivateField("<ClearStaga2_5>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga2_6>k__BackingField":
					reader.SetPrivateField("<ClearStaga2_6>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga3_1>k__BackingField":
					reader.SetPrivateField("<ClearStaga3_1>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga3_2>k__BackingField":
					reader.SetPrivateField("<ClearStaga3_2>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga3_3>k__BackingField":
					reader.SetPrivateField("<ClearStaga3_3>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga3_4>k__BackingField":
					reader.SetPrivateField("<ClearStaga3_4>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga3_5>k__BackingField":
					reader.SetPrivateField("<ClearStaga3_5>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga3_6>k__BackingField":
					reader.SetPrivateField("<ClearStaga3_6>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga4_1>k__BackingField":
					reader.SetPrivateField("<ClearStaga4_1>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga4_2>k__BackingField":
					reader.SetPrivateField("<ClearStaga4_2>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga4_3>k__BackingField":
					reader.SetPrivateField("<ClearStaga4_3>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga4_4>k__BackingField":
					reader.SetPrivateField("<ClearStaga4_4>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga4_5>k__BackingField":
					reader.SetPrivateField("<ClearStaga4_5>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga4_6>k__BackingField":
					reader.SetPrivateField("<ClearStaga4_6>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga5_1>k__BackingField":
					reader.SetPrivateField("<ClearStaga5_1>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga5_2>k__BackingField":
					reader.SetPrivateField("<ClearStaga5_2>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga5_3>k__BackingField":
					reader.SetPrivateField("<ClearStaga5_3>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga5_4>k__BackingField":
					reader.SetPrivateField("<ClearStaga5_4>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga5_5>k__BackingField":
					reader.SetPrivateField("<ClearStaga5_5>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga5_6>k__BackingField":
					reader.SetPrivateField("<ClearStaga5_6>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga6_1>k__BackingField":
					reader.SetPrivateField("<ClearStaga6_1>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga6_2>k__BackingField":
					reader.SetPrivateField("<ClearStaga6_2>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga6_3>k__BackingField":
					reader.SetPrivateField("<ClearStaga6_3>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga6_4>k__BackingField":
					reader.SetPrivateField("<ClearStaga6_4>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga6_5>k__BackingField":
					reader.SetPrivateField("<ClearStaga6_5>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<ClearStaga6_6>k__BackingField":
					reader.SetPrivateField("<ClearStaga6_6>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				// ClearMission fields are read as System.Boolean[]. The returned array replaces
				// the field's reference outright, so its length is whatever was saved, and any
				// array the object held before is not merged with it.
				case "<ClearMission1_1>k__BackingField":
					reader.SetPrivateField("<ClearMission1_1>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission1_2>k__BackingField":
					reader.SetPrivateField("<ClearMission1_2>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission1_3>k__BackingField":
					reader.SetPrivateField("<ClearMission1_3>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission1_4>k__BackingField":
					reader.SetPrivateField("<ClearMission1_4>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission1_5>k__BackingField":
					reader.SetPrivateField("<ClearMission1_5>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission1_6>k__BackingField":
					reader.SetPrivateField("<ClearMission1_6>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission2_1>k__BackingField":
					reader.SetPrivateField("<ClearMission2_1>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission2_2>k__BackingField":
					reader.SetPrivateField("<ClearMission2_2>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission2_3>k__BackingField":
					reader.SetPrivateField("<ClearMission2_3>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission2_4>k__BackingField":
					reader.SetPrivateField("<ClearMission2_4>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission2_5>k__BackingField":
					reader.SetPrivateField("<ClearMission2_5>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission2_6>k__BackingField":
					reader.SetPrivateField("<ClearMission2_6>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission3_1>k__BackingField":
					reader.SetPrivateField("<ClearMission3_1>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission3_2>k__BackingField":
					reader.SetPrivateField("<ClearMission3_2>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission3_3>k__BackingField":
					reader.SetPrivateField("<ClearMission3_3>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission3_4>k__BackingField":
					reader.SetPrivateField("<ClearMission3_4>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission3_5>k__BackingField":
					reader.SetPrivateField("<ClearMission3_5>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission3_6>k__BackingField":
					reader.SetPrivateField("<ClearMission3_6>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission4_1>k__BackingField":
					reader.SetPrivateField("<ClearMission4_1>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission4_2>k__BackingField":
					reader.SetPrivateField("<ClearMission4_2>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission4_3>k__BackingField":
					reader.SetPrivateField("<ClearMission4_3>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission4_4>k__BackingField":
					reader.SetPrivateField("<ClearMission4_4>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission4_5>k__BackingField":
					reader.SetPrivateField("<ClearMission4_5>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission4_6>k__BackingField":
					reader.SetPrivateField("<ClearMission4_6>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission5_1>k__BackingField":
					reader.SetPrivateField("<ClearMission5_1>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission5_2>k__BackingField":
					reader.SetPrivateField("<ClearMission5_2>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission5_3>k__BackingField":
					reader.SetPrivateField("<ClearMission5_3>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission5_4>k__BackingField":
					reader.SetPrivateField("<ClearMission5_4>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission5_5>k__BackingField":
					reader.SetPrivateField("<ClearMission5_5>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission5_6>k__BackingField":
					reader.SetPrivateField("<ClearMission5_6>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission6_1>k__BackingField":
					reader.SetPrivateField("<ClearMission6_1>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission6_2>k__BackingField":
					reader.SetPrivateField("<ClearMission6_2>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission6_3>k__BackingField":
					reader.SetPrivateField("<ClearMission6_3>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission6_4>k__BackingField":
					reader.SetPrivateField("<ClearMission6_4>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission6_5>k__BackingField":
					reader.SetPrivateField("<ClearMission6_5>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				case "<ClearMission6_6>k__BackingField":
					reader.SetPrivateField("<ClearMission6_6>k__BackingField", reader.Read<System.Boolean[]>(), instance);
					break;
				// The last six field branches restore ScreenId through SaveDateText with the same
				// types WriteObject wrote: int, bool, two floats, bool and string.
				case "<ScreenId>k__BackingField":
					reader.SetPrivateField("<ScreenId>k__BackingField", reader.Read<System.Int32>(), instance);
					break;
				case "<FullScreenCheck>k__BackingField":
					reader.SetPrivateField("<FullScreenCheck>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<AudioBgm>k__BackingField":
					reader.SetPrivateField("<AudioBgm>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<AudioSe>k__BackingField":
					reader.SetPrivateField("<AudioSe>k__BackingField", reader.Read<System.Single>(), instance);
					break;
				case "<SaveDataExist>k__BackingField":
					reader.SetPrivateField("<SaveDataExist>k__BackingField", reader.Read<System.Boolean>(), instance);
					break;
				case "<SaveDateText>k__BackingField":
					reader.SetPrivateField("<SaveDateText>k__BackingField", reader.Read<System.String>(), instance);
					break;
				// Property branches pass the ES3Type explicitly and assign through the public
				// setter. With data from WriteObject these keys come after every field key, so
				// each setter runs on an object whose fields are already restored. For Id, a saved
				// 3 goes into the field first and is then set again as 3 here.
				case "Id":
					instance.Id = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "Name":
					instance.Name = reader.Read<System.String>(ES3Type_string.Instance);
					break;
				case "MaxHp":
					instance.MaxHp = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "Hp":
					instance.Hp = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "MaxMp":
					instance.MaxMp = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "Mp":
					instance.Mp = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "Atk":
					instance.Atk = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "Def":
					instance.Def = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "Skill1":
					instance.Skill1 = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "Skill2":
					instance.Skill2 = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "Skill3":
					instance.Skill3 = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "Skill4":
					instance.Skill4 = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "SpeedLevel":
					instance.SpeedLevel = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "HpLevel":
					instance.HpLevel = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "MpLevel":
					instance.MpLevel = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "AtkLevel":
					instance.AtkLevel = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "DefLevel":
					instance.DefLevel = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "Point":
					instance.Point = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				// Only two ClearWorld properties have cases, matching the two that WriteObject
				// writes. WriteObject never produces a plain ClearWorld3 key, so none is needed
				// here.
				case "ClearWorld1":
					instance.ClearWorld1 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearWorld2":
					instance.ClearWorld2 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				// The ClearStaga property cases cover 1_1 to 2_6, twelve keys, which is the same
				// set WriteObject writes by property name.
				case "ClearStaga1_1":
					instance.ClearStaga1_1 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga1_2":
					instance.ClearStaga1_2 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga1_3":
					instance.ClearStaga1_3 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga1_4":
					instance.ClearStaga1_4 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga1_5":
					instance.ClearStaga1_5 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga1_6":
					instance.ClearStaga1_6 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga2_1":
					instance.ClearStaga2_1 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga2_2":
					instance.ClearStaga2_2 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga2_3":
					instance.ClearStaga2_3 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga2_4":
					instance.ClearStaga2_4 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga2_5":
					instance.ClearStaga2_5 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "ClearStaga2_6":
					instance.ClearStaga2_6 = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				// This is a second, separate read of the array saved under the plain name.
				// Whatever the setter does with it happens after the field key for the same array
				// has already been applied.
				case "ClearMission1_1":
					instance.ClearMission1_1 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission1_2":
					instance.ClearMission1_2 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission1_3":
					instance.ClearMission1_3 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission1_4":
					instance.ClearMission1_4 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission1_5":
					instance.ClearMission1_5 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission1_6":
					instance.ClearMission1_6 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission2_1":
					instance.ClearMission2_1 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission2_2":
					instance.ClearMission2_2 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission2_3":
					instance.ClearMission2_3 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission2_4":
					instance.ClearMission2_4 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission2_5":
					instance.ClearMission2_5 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				case "ClearMission2_6":
					instance.ClearMission2_6 = reader.Read<System.Boolean[]>(ES3Type_boolArray.Instance);
					break;
				// The remaining property cases restore ScreenId through SaveDateText, the same six
				// values the last field branches handled. A file written by WriteObject therefore
				// sets each of them twice.
				case "ScreenId":
					instance.ScreenId = reader.Read<System.Int32>(ES3Type_int.Instance);
					break;
				case "FullScreenCheck":
					instance.FullScreenCheck = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "AudioBgm":
					instance.AudioBgm = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "AudioSe":
					instance.AudioSe = reader.Read<System.Single>(ES3Type_float.Instance);
					break;
				case "SaveDataExist":
					instance.SaveDataExist = reader.Read<System.Boolean>(ES3Type_bool.Instance);
					break;
				case "SaveDateText":
					instance.SaveDateText = reader.Read<System.String>(ES3Type_string.Instance);
					break;
				// Keys that match no case above are consumed by Skip without touching the object.
				// Loading then continues with the next key instead of failing on an unknown name.
				default:
					reader.Skip();
					break;
			}
		}
	}

	// Builds the SaveDataList the reader fills when no existing object is supplied. The type
	// parameter is only forwarded, not used to choose what to construct, so this overload yields a
	// SaveDataList every time.
	protected override object ReadObject<T>(ES3Reader reader)
	{
		// The parameterless constructor supplies the starting values, so any key missing from the
		// data leaves that constructor's value in the result.
		var instance = new sufferingshot.DataBase.SaveDataList();
		// Populates through the same switch as above, so both loading paths accept exactly the
		// same keys and types.
		ReadObject<T>(reader, instance);
		// The filled object is returned as object, as the overridden signature requires.
		return instance;
	}
}

}
