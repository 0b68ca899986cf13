/*
 * Four modes, None through AddNewTerms, implicitly numbered 0 to 3.
 */
namespace I2.Loc
{
	public enum eSpreadsheetUpdateMode
	{
		None,
		Replace,
		Merge,
		AddNewTerms
	}
}
