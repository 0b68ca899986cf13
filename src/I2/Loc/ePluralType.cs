/*
 * Six plural categories, Zero through Plural, implicitly numbered 0 to 5.
 */
namespace I2.Loc
{
	public enum ePluralType
	{
		Zero,
		One,
		Two,
		Few,
		Many,
		Plural
	}
}
