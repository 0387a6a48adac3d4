/*
 * Prepares caption labels for tables, figures and equations in the Word instance held by
 * GlobalAddin.GXLWordApplication. Addin_Captions_Ini first fills any empty caption-prefix
 * settings. When the UI language ID is 2052 it uses fixed strings; otherwise it takes the names of
 * Word's built-in labels found by GetCaptionLabel(ID). It saves the settings only if one changed,
 * then uses GetCaptionLabel(name) to add whichever of the three labels named by the static prefix
 * fields Word lacks. GXLWordApplication must be assigned before the call, or the first access
 * throws and the catch ends the method silently.
 */
using System;

using Office = Microsoft.Office.Core;

namespace WordKutools
{
    public static class JalbetorAddIn
    {
        /// <summary>
        /// These fields name the labels that Addin_Captions_Ini makes sure exist. They are public
        /// and writable, so a value set before that call changes which label is added.
        /// </summary>
        public static string JalbetorTableCaptionPrefix = "Table";
        public static string JalbetorFigureCaptionPrefix = "Figure";
        public static string JalbetorEquationCaptionPrefix = "Equation";

        /// <summary>
        /// 初始化题注标签
        /// </summary>
        public static void Addin_Captions_Ini()
        {
            Microsoft.Office.Interop.Word.CaptionLabel xLabel;
            // This is set whenever a setting is filled in, so Save runs only when at least one
            // prefix was empty.
            bool xChanged = false;
            try
            {
                if (GlobalAddin.GXLWordApplication.LanguageSettings.get_LanguageID(Office.MsoAppLanguageID.msoLanguageIDUI) == 2052)
                {
                    // Each prefix is filled only while it is empty, so a value already saved is
                    // never overwritten here.
                    if (WordKutools.Properties.Settings.Default.TableCaptionPrefix.Length == 0)
                    {
                        xChanged = true;
                        WordKutools.Properties.Settings.Default.TableCaptionPrefix = "表";
                    }
                    if (WordKutools.Properties.Settings.Default.FigureCaptionPrefix.Length == 0)
                    {
                        xChanged = true;
                        WordKutools.Properties.Settings.Default.FigureCaptionPrefix = "图";
                    }
                    if (WordKutools.Properties.Settings.Default.EquationCaptionPrefix.Length == 0)
                    {
                        xChanged = true;
                        // The suffix is written only together with the equation prefix and only in
                        // this branch. Other language IDs leave EquationCaptionSuffix as it was.
                        WordKutools.Properties.Settings.Default.EquationCaptionPrefix = "式（";
                        WordKutools.Properties.Settings.Default.EquationCaptionSuffix = "）";
                    }
                }
                else
                {
                    if (WordKutools.Properties.Settings.Default.TableCaptionPrefix.Length == 0)
                    {
                        // If Word has no label with this built-in ID, the lookup returns null and
                        // the setting stays empty, so it is tried again on the next call.
                        xLabel = GetCaptionLabel(Microsoft.Office.Interop.Word.WdCaptionLabelID.wdCaptionTable);
                        if (xLabel != null)
                        {
                            xChanged = true;
                            WordKutools.Properties.Settings.Default.TableCaptionPrefix = xLabel.Name;
                        }
                    }
                    if (WordKutools.Properties.Settings.Default.FigureCaptionPrefix.Length == 0)
                    {
                        xLabel = GetCaptionLabel(Microsoft.Office.Interop.Word.WdCaptionLabelID.wdCaptionFigure);
                        if (xLabel != null)
                        {
                            xChanged = true;
                            WordKutools.Properties.Settings.Default.FigureCaptionPrefix = xLabel.Name;
                        }
                    }
                    if (WordKutools.Properties.Settings.Default.EquationCaptionPrefix.Length == 0)
                    {
                        xLabel = GetCaptionLabel(Microsoft.Office.Interop.Word.WdCaptionLabelID.wdCaptionEquation);
                        if (xLabel != null)
                        {
                            xChanged = true;
                            WordKutools.Properties.Settings.Default.EquationCaptionPrefix = xLabel.Name;
                        }
                    }
                }
                if (xChanged)
                {
                    WordKutools.Properties.Settings.Default.Save();
                }
                // These checks use the static fields, not the settings just filled in, so the
                // labels added are "Table", "Figure" and "Equation" unless the fields were
                // reassigned.
                if (GetCaptionLabel(JalbetorTableCaptionPrefix) == null)
                {
                    GlobalAddin.GXLWordApplication.CaptionLabels.Add(JalbetorTableCaptionPrefix);
                }
                if (GetCaptionLabel(JalbetorFigureCaptionPrefix) == null)
                {
                    GlobalAddin.GXLWordApplication.CaptionLabels.Add(JalbetorFigureCaptionPrefix);
                }
                if (GetCaptionLabel(JalbetorEquationCaptionPrefix) == null)
                {
                    GlobalAddin.GXLWordApplication.CaptionLabels.Add(JalbetorEquationCaptionPrefix);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Walks Word's CaptionLabels in order and returns the first label whose ID matches, or
        /// null when none does.
        /// </summary>
        public static Microsoft.Office.Interop.Word.CaptionLabel GetCaptionLabel(Microsoft.Office.Interop.Word.WdCaptionLabelID ID)
        {
            Microsoft.Office.Interop.Word.CaptionLabel r = null;
            foreach (Microsoft.Office.Interop.Word.CaptionLabel ff in GlobalAddin.GXLWordApplication.CaptionLabels)
            {
                if (ff.ID == ID)
                {
                    r = ff;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Same walk as the ID overload, but it compares Name with ordinal, case-sensitive
        /// equality, so "table" does not match "Table".
        /// </summary>
        public static Microsoft.Office.Interop.Word.CaptionLabel GetCaptionLabel(string LabelName)
        {
            Microsoft.Office.Interop.Word.CaptionLabel r = null;
            foreach (Microsoft.Office.Interop.Word.CaptionLabel ff in GlobalAddin.GXLWordApplication.CaptionLabels)
            {
                if (ff.Name == LabelName)
                {
                    r = ff;
                    break;
                }
            }
            return r;
        }
    }
}
