// Stand-in for CommonVB.clsCommonVB, the maker's common library: Get_Code alone.
namespace CommonVB
{
	public class clsCommonVB
	{
		/// <summary>
		/// The code between the brackets of an item such as "[40] 사무소", or "" when it has none.
		/// </summary>
		public static string Get_Code( string rsItem )
		{
			int pintStart = rsItem.IndexOf( "[" );
			int pintEnd = rsItem.IndexOf( "]" );
			if( pintStart < 0 || pintEnd < pintStart ) return "";
			return rsItem.Substring( pintStart + 1, pintEnd - pintStart - 1 ).Trim();
		}
	}
}
