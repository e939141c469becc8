/*
 * Easy Save array serializer for SaveDataList arrays, using ES3UserType_SaveDataList.Instance for
 * each element.
 */
using ES3Internal;

namespace ES3Types
{
	public class ES3UserType_SaveDataListArray : ES3ArrayType
	{
		public static ES3Type Instance;

		public ES3UserType_SaveDataListArray() : base(typeof(sufferingshot.DataBase.SaveDataList[]), ES3UserType_SaveDataList.Instance)
		{
			Instance = this;
		}
	}
}
