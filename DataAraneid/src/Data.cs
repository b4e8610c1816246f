/*
 * Holds one string, readable and writable through the html property.
 */
namespace DataAraneid
{
	public class Data
	{
		private string _html;

		public string html
		{
		get{ return _html;}set{ _html = value;}
		}
		public Data()
		{
		}
	}
}
