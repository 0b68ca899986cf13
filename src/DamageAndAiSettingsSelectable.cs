/*
 * Shows a localized description of the chosen AI difficulty or damage level for a settings
 * selector. InitText fills a five-entry list for those setting types, and RefreshText shows the
 * entry at the base class's current index. Until InitText is called the list stays null, so Start
 * and the left and right steps leave the text unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

public class DamageAndAiSettingsSelectable : SettingsSelectable
{
  private List<string> InfoStrings;

  protected override void Start()
  {
    base.Start();
    RefreshText();
  }

  public void InitText()
  {

    InfoStrings = new List<string>();

    // The list positions follow the order added, so an index of 2 shows the normal AI text or the
    // default damage text.
    if (settingsType == SettingsSelectable.SettingsType.CareerAiDifficulty || settingsType == SettingsSelectable.SettingsType.CustomRallyAiDifficulty)
    {
      InfoStrings.Add(I2.Loc.ScriptLocalization.ai_difficulty_easy_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.ai_difficulty_novice_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.ai_difficulty_normal_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.ai_difficulty_skilled_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.ai_difficulty_master_info);
    }
    else if (settingsType == SettingsSelectable.SettingsType.CareerDamageDifficulty || settingsType == SettingsSelectable.SettingsType.CustomRallyDamageDifficulty)
    {
      InfoStrings.Add(I2.Loc.ScriptLocalization.damage_level_none_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.damage_level_light_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.damage_level_default_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.damage_level_heavy_info);
      InfoStrings.Add(I2.Loc.ScriptLocalization.damage_level_severe_info);
    }

  }

  public void RefreshText()
  {
    if(InfoStrings != null && InfoText != null)
    {
      InfoText.text = InfoStrings[index];
    }
  }

  override protected bool DoLeftSelectedEvent()
  {
    // Refreshes the text only when the base step reports success, and passes that result back to
    // callers.
    if (base.DoLeftSelectedEvent())
    {
      RefreshText();
      return true;
    }
    return false;
  }

  override protected bool DoRightSelectedEvent()
  {
    if (base.DoRightSelectedEvent())
    {
      RefreshText();
      return true;
    }
    return false;
  }
}
