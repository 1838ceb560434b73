/*
 * Sets the application-wide DevExpress skin and tints it with a mask colour. The colour is chosen
 * from the running executable's name and, for some names, from the facility type returned by
 * ZendeLiaLicense.AppSplit. An executable whose name is not listed keeps the starting colour. The
 * skin is then applied to UserLookAndFeel.Default, so it must run before the forms that use the
 * default look and feel are created.
 */
using System;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace ZendeLia
{
    public static class ZendeLiaTheme
    {
        #region Internal methods

        public static void ApplyAppTheme()
        {
            Color c = Color.FromArgb(0, 118, 252); // Default WW

            // The name is matched without its path or extension and in lower case, so "Charts.exe"
            // matches "charts".
            switch (System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath).ToLower())
            {
                case "charts":
                case "dataview":
                case "operator10":
                case "reporting":
                case "backuputility":
                case "importutility":
                case "calculateutility":
                case "allmaxautoupdate":
                case "checkversionutility":
                case "conversionutility":
                case "debugconsole":
                case "keycodedeliveryprompt":
                case "unhandledexceptionmanager":
                    // In this group only Water and PreTreatment get their own colours. Every other
                    // facility type falls to the same colour as the starting value.
                    switch(ZendeLiaLicense.AppSplit())
                    {
                        case dataFacility.FacilityType.Water:
                            c = Color.FromArgb(0, 192, 253);
                            break;

                        case dataFacility.FacilityType.PreTreatment:
                            c = Color.FromArgb(0, 249, 149);
                            break;

                        default:
                            c = Color.FromArgb(0, 118, 252);
                            break;
                    }
                    break;

                case "antero":
                    c = Color.FromArgb(203, 248, 180);
                    break;

                case "edvviewer": // EDVViewer
                    // Here WasteWater gets the starting colour explicitly. Any other type gets the
                    // same colour used for "antero".
                    switch (ZendeLiaLicense.AppSplit())
                    {
                        case dataFacility.FacilityType.WasteWater:
                            c = Color.FromArgb(0, 118, 252);
                            break;

                        case dataFacility.FacilityType.Water:
                            c = Color.FromArgb(0, 192, 253);
                            break;

                        case dataFacility.FacilityType.PreTreatment:
                            c = Color.FromArgb(0, 249, 149);
                            break;

                        default:
                            c = Color.FromArgb(203, 248, 180);
                            break;
                    }
                    break;

                case "opcddeinterface": // OPCInterface
                    c = Color.FromArgb(245, 113, 96);
                    break;

                case "opcuainterface": // OPCUAInterface
                    c = Color.FromArgb(245, 113, 96);
                    break;

                case "historianinterface":
                case "maxkey":
                    c = Color.FromArgb(255, 235, 200);
                    break;

                // An unlisted executable keeps the colour set at the start.
                default:
                    break;
            }

            // Turning off UseDefaultLookAndFeel makes the Default object's own skin settings take
            // effect.
            UserLookAndFeel.Default.UseDefaultLookAndFeel = false;
            UserLookAndFeel.Default.SetSkinStyle("Office 2013");
            // SkinName is assigned after SetSkinStyle, so this later name is the skin that stays
            // set.
            UserLookAndFeel.Default.SkinName = "Office 2016 Colorful";
            UserLookAndFeel.Default.SkinMaskColor = c;
        }

        #endregion
    }
}
