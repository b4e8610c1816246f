/*
 * Groups an integer logid, two strings (code and msg) and a nested Data object, each set through a
 * public property after construction.
 */
namespace DataAraneid
{
	public class RootObject
	{
		private int _logid;
		private string _code;
		private string _msg;
		private Data _data;
		public int logid
		{
			get{ return _logid;}
		set{ _logid = value;}
		}
		public string code
		{
		get{ return _code;}
		set{ _code = value;}	
		}
		public string msg
		{
		get{ return _msg;}
		set{ _msg = value;}	
		}
		/// <summary>
		/// Starts null, so a Data must be assigned before reading data.html.
		/// </summary>
		public Data data
		{
		get{ return _data;}
		set{ _data = value;}		
		}
		public RootObject()
		{
		}
	}
}
