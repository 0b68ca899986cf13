/// <summary>
/// Pressing it asks the service screen it sits under to spread the repair slots by itself.
/// </summary>
public class CustomButtonAutoAssignRepairs : CustomButton
{
    private RepairsManagerUI repairsManager;

    public void Init()
    {
        if (repairsManager == null)
        {
            repairsManager = GetComponentInParent<RepairsManagerUI>();
            onClick.AddListener(OnAutoAssignPressed);
        }
    }

    private void OnAutoAssignPressed()
    {
        repairsManager.AutoAssignRepairs();
    }
}
