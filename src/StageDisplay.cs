/// <summary>
/// Plain holder for one stage row's UI references, with helpers to fade, blank or hide that row.
/// </summary>
public class StageDisplay
{
    public UnityEngine.UI.Text Name;
    public UnityEngine.UI.Text Weather;
    public UnityEngine.UI.Text Surface;
    public UnityEngine.UI.Text Distance;
    public UnityEngine.UI.Text Standing;

    public UnityEngine.UI.Image RepairsIcon;

    public UnityEngine.Transform _transform;
    public UnityEngine.CanvasGroup CanvasGroup;

    public StageDisplay(
        UnityEngine.UI.Text Name,
        UnityEngine.UI.Text Weather,
        UnityEngine.UI.Text Surface,
        UnityEngine.UI.Text Distance,
        UnityEngine.UI.Text Standing,
        UnityEngine.UI.Image RepairsIcon,
        UnityEngine.Transform _transform,
        UnityEngine.CanvasGroup CanvasGroup)
    {
        this.Name = Name;
        this.Weather = Weather;
        this.Surface = Surface;
        this.Distance = Distance;
        this.Standing = Standing;
        this.RepairsIcon = RepairsIcon;
        this._transform = _transform;
        this.CanvasGroup = CanvasGroup;
        // Every new row starts fully opaque, undoing any earlier fade on the same CanvasGroup.
        this.CanvasGroup.alpha = 1f;
    }

    public void SetToFaded()
    {
        // Partial alpha, so the row stays readable but dimmed.
        CanvasGroup.alpha = 0.35f;
    }

    /// <summary>
    /// Blanks the content but keeps the row active, unlike Disable, which deactivates the whole
    /// GameObject.
    /// </summary>
    public void MakeBlank()
    {
        Name.text = Weather.text = Surface.text = Distance.text = Standing.text = string.Empty;
        RepairsIcon.enabled = false;
    }

    public void Disable()
    {
        _transform.gameObject.SetActive(false);
    }
}
