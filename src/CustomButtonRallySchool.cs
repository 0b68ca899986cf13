/// <summary>
/// Adds nothing to CustomButton, so it behaves exactly as the base.
/// </summary>
public class CustomButtonRallySchool : CustomButton
{

}
