/*
 * Builds the app's shared text, background, label, button, entry, editor and picker styles in
 * code, and registers each one under a string key in the current application's resource dictionary
 * so that pages can look them up by key. Four font sizes are worked out first from the legacy
 * named font sizes, then shifted for tablets, for a fixed resolution value and for the runtime
 * platform. The label and button size styles all reuse those four numbers. All of this runs in the
 * SharedObjects constructor, which needs Application.Current to exist already and adds keys that
 * must not be present yet. The editor and entry styles read named sizes directly, so none of the
 * adjustments reach them.
 */
using Newtonsoft.Json.Linq;
using TalteNor.Helpers;
using Microsoft.Maui.Controls.Xaml;
using static TalteNor.Helpers.Enums;


[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace TalteNor
{
    /// <summary>
    /// Has no members besides its constructor and holds no state; creating an instance is what
    /// registers the styles.
    /// </summary>
    public class SharedObjects
    {
        /// <summary>
        /// Construct at most once per resource dictionary: Resources.Add rejects a key that is
        /// already present, so a second instance working on the same dictionary would throw on its
        /// first repeated key.
        /// </summary>
        public SharedObjects()
        {
            // Fixed at 480, so the resolution check below always takes its branch; the value is
            // not used anywhere else.
            int maxResolution = 480;

            // The four sizes label1 to label4 map, in order, to the Small, Medium, Large and
            // SubHeader keys registered below, and label2 is simply Small plus 2 points.
            double label1 = FontHelper.GetLegacyNamedFont(LegacyNamedFont.Small);
            double label2 = label1 + 2;
            double label3 = FontHelper.GetLegacyNamedFont(LegacyNamedFont.Large);
            // label4 starts as the Medium named size plus 2, but the resolution branch below
            // overwrites it.
            double label4 = FontHelper.GetLegacyNamedFont(LegacyNamedFont.Medium) + 2;

            // On tablets only label3 changes: the Large size goes up by 2.
            if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                label3 = label3 + 2;
            }

            // With maxResolution at 480 this branch runs: it lowers label3 by 2, which cancels the
            // tablet bump, and sets label4 to label2 plus 2, which is Small plus 4. Example: if
            // the helper returned Small 14, Medium 17 and Large 22, the sizes become label1 14,
            // label2 16, label3 20 on a phone (22, then 24, then back to 22 on a tablet), and
            // label4 18 instead of 19.
            if (maxResolution <= 480)
            {
                label3 = label3 - 2;
                label4 = label2 + 2;
            }

            

            // Platform offsets come last and hit all four sizes equally, so they shift the whole
            // scale without changing its spacing. Continuing the phone example, iOS gives 12, 14,
            // 18 and 16, and UWP subtracts 8 to give 6, 8, 12 and 10. Any other platform, Android
            // included, matches no case and keeps the values unchanged.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    label1 = label1 - 2;
                    label2 = label2 - 2;
                    label3 = label3 - 2;
                    label4 = label4 - 2;
                    break;
                case Device.UWP:
                    label1 = label1 - 8;
                    label2 = label2 - 8;
                    label3 = label3 - 8;
                    label4 = label4 - 8;
                    break;
            }

            // Application.Current must already be set, because it is dereferenced here without a
            // check; this only guarantees a dictionary exists for the Add calls that follow.
            if (Application.Current.Resources == null)
            {
                Application.Current.Resources = new ResourceDictionary();
            }



            #region COLORED TEXT STYLES

            // Colour-only label styles set TextColor and nothing else, so a label that uses one
            // keeps whatever font size it gets elsewhere.
            Style primColoredTextStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#FAA31B") }
        }
            };

            Style secColoredTextStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#0061AA") }
        }
            };

            Style whiteColoredTextStyle = new Style(typeof(Label))
            {
                Setters = {
                   
                    new Setter { Property = Label.TextColorProperty, Value = Colors.White },
                    
        }
            };

            Style blackColoredTextStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.TextColorProperty, Value = Colors.Black }
        }
            };

            // Lookups by key are exact string matches, so renaming a key here means any lookup
            // that uses the old name no longer finds the style.
            Application.Current.Resources.Add("PrimaryColorStyle", primColoredTextStyle);
            Application.Current.Resources.Add("SecondaryColorStyle", secColoredTextStyle);
            Application.Current.Resources.Add("WhiteColorStyle", whiteColoredTextStyle);
            Application.Current.Resources.Add("BlackColorStyle", blackColoredTextStyle);




            #endregion

            #region COLORED BACKGROUND STYLES

            // These are background variants of the same four colours; their TargetType is still
            // Label, so they are for labels rather than other views.
            Style primColoredBgStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromArgb("#FAA31B") }
        }
            };

            Style secColoredBgStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromArgb("#0061AA") }
        }
            };

            Style whiteColoredBgStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.BackgroundColorProperty, Value = Colors.White }
        }
            };

            Style blackColoredBgStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.BackgroundColorProperty, Value = Colors.Black }
        }
            };

            Application.Current.Resources.Add("PrimaryBgStyle", primColoredBgStyle);
            Application.Current.Resources.Add("SecondaryBgStyle", secColoredBgStyle);
            Application.Current.Resources.Add("WhiteBgStyle", whiteColoredBgStyle);
            Application.Current.Resources.Add("BlackBgStyle", blackColoredBgStyle);




            #endregion

            #region LABELS STYLES
            // These size-only label styles carry the four adjusted sizes; each setter stores the
            // double value as it stands at this point, after every adjustment above.
            Style labelStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label1 }
        }
            };

            Style labelStyle2 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label2 }
        }
            };

            Style labelStyle3 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label3 }
        }
            };

            Style labelStyle4 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label4 }
        }
            };



            // Medium here means label2, which is Small plus 2 minus any platform offset. It is not
            // the platform's Medium named size, which only fed label4 and was then overwritten.
            Application.Current.Resources.Add("SmallLabel", labelStyle);
            Application.Current.Resources.Add("MediumLabel", labelStyle2);
            Application.Current.Resources.Add("LargeLabel", labelStyle3);
            Application.Current.Resources.Add("SubHeaderLabel", labelStyle4);


            // Each combined style pairs one size with the primary colour. The same hex string is
            // repeated in every primary style in this constructor, so changing that colour means
            // editing each occurrence.
            Style primLabelStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label1 },
                    new Setter { Property=Label.TextColorProperty,Value=Color.FromArgb("#FAA31B")}
        }
            };

            Style primLabelStyle2 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label2 },
                    new Setter {Property=Label.TextColorProperty,Value=Color.FromArgb("#FAA31B") }
        }
            };

            Style primLabelStyle3 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label3 },
                    new Setter { Property=Label.TextColorProperty,Value=Color.FromArgb("#FAA31B")}
        }
            };

            Style primLabelStyle4 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label4 },
                    new Setter {Property=Label.TextColorProperty,Value=Color.FromArgb("#FAA31B") }
        }
            };
            


            // The key prefix names the size slot and the suffix names the colour. An element takes
            // a single Style, so pages can pick one of these instead of combining a size style
            // with a colour style.
            Application.Current.Resources.Add("SmallLabelPrimary", primLabelStyle);
            Application.Current.Resources.Add("MediumLabelPrimary", primLabelStyle2);
            Application.Current.Resources.Add("LargeLabelPrimary", primLabelStyle3);
            Application.Current.Resources.Add("SubHeaderLabelPrimary", primLabelStyle4);



            // These secondary counterparts differ from the primary set only in the hex colour
            // string.
            Style secLabelStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label1 },
                    new Setter {Property=Label.TextColorProperty,Value=Color.FromArgb("#0061AA") }
        }
            };

            Style secLabelStyle2 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label2 },
                    new Setter { Property=Label.TextColorProperty,Value=Color.FromArgb("#0061AA")}
        }
            };

            Style secLabelStyle3 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label3 },
                    new Setter {Property=Label.TextColorProperty,Value=Color.FromArgb("#0061AA") }
        }
            };

            Style secLabelStyle4 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label4 },
                    new Setter { Property=Label.TextColorProperty,Value=Color.FromArgb("#0061AA")}
        }
            };



            Application.Current.Resources.Add("SmallLabelSecondary", secLabelStyle);
            Application.Current.Resources.Add("MediumLabelSecondary", secLabelStyle2);
            Application.Current.Resources.Add("LargeLabelSecondary", secLabelStyle3);
            Application.Current.Resources.Add("SubHeaderLabelSecondary", secLabelStyle4);



            // White label styles at each size set no background colour, only the text colour.
            Style whiteLabelStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label1 },
                    new Setter { Property=Label.TextColorProperty,Value=Colors.White}
        }
            };

            Style whiteLabelStyle2 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label2 },
                    new Setter { Property=Label.TextColorProperty,Value=Colors.White}
        }
            };

            Style whiteLabelStyle3 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label3 },
                    new Setter { Property=Label.TextColorProperty,Value=Colors.White}
        }
            };

            Style whiteLabelStyle4 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label4 },
                    new Setter {Property=Label.TextColorProperty,Value=Colors.White }
        }
            };

            

            Application.Current.Resources.Add("SmallLabelWhite", whiteLabelStyle);
            Application.Current.Resources.Add("MediumLabelWhite", whiteLabelStyle2);
            Application.Current.Resources.Add("LargeLabelWhite", whiteLabelStyle3);
            Application.Current.Resources.Add("SubHeaderLabelWhite", whiteLabelStyle4);


            // Black label styles complete the colour set; black and white use Colors constants,
            // while primary and secondary use hex strings.
            Style blackLabelStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label1 },
                    new Setter { Property=Label.TextColorProperty,Value=Colors.Black}
        }
            };

            Style blackLabelStyle2 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label2 },
                    new Setter {Property=Label.TextColorProperty,Value=Colors.Black }
        }
            };

            Style blackLabelStyle3 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label3 },
                    new Setter { Property=Label.TextColorProperty,Value=Colors.Black}
        }
            };

            Style blackLabelStyle4 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = label4 },
                    new Setter {Property=Label.TextColorProperty,Value=Colors.Black }
        }
            };
            


            Application.Current.Resources.Add("SmallLabelBlack", blackLabelStyle);
            Application.Current.Resources.Add("MediumLabelBlack", blackLabelStyle2);
            Application.Current.Resources.Add("LargeLabelBlack", blackLabelStyle3);
            Application.Current.Resources.Add("SubHeaderLabelBlack", blackLabelStyle4);

            #endregion


            #region BUTTON STYLES
            // Button size styles reuse label1 to label4, so a button and a label registered under
            // the same size name get equal font sizes on every platform.
            Style buttonStyle = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label1 }
        }
            };

            Style buttonStyle2 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label2 }
        }
            };

            Style buttonStyle3 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label3 }
        }
            };

            Style buttonStyle4 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label4 }
        }
            };



            // Button keys follow the label keys, with Button in place of Label.
            Application.Current.Resources.Add("SmallButton", buttonStyle);
            Application.Current.Resources.Add("MediumButton", buttonStyle2);
            Application.Current.Resources.Add("LargeButton", buttonStyle3);
            Application.Current.Resources.Add("SubHeaderButton", buttonStyle4);



            // Filled primary buttons set the primary colour as background and white text at every
            // size.
            Style primButtonStyle = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label1 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#FAA31B")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            Style primButtonStyle2 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label2 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#FAA31B")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            Style primButtonStyle3 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label3 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#FAA31B")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            Style primButtonStyle4 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label4 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#FAA31B")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            // There is one key per size slot, and all four share the same background and text
            // colours.
            Application.Current.Resources.Add("SmallButtonPrimary", primButtonStyle);
            Application.Current.Resources.Add("MediumButtonPrimary", primButtonStyle2);
            Application.Current.Resources.Add("LargeButtonPrimary", primButtonStyle3);
            Application.Current.Resources.Add("SubHeaderButtonPrimary", primButtonStyle4);



            // Secondary filled buttons follow the same pattern, swapping only the background hex
            // colour and keeping white text.
            Style secButtonStyle = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label1 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#0061AA")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            Style secButtonStyle2 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label2 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#0061AA")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            Style secButtonStyle3 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label3 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#0061AA")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            Style secButtonStyle4 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter { Property = Button.FontSizeProperty, Value = label4 },
                    new Setter { Property=Button.BackgroundColorProperty,Value=Color.FromArgb("#0061AA")},
                    new Setter { Property=Button.TextColorProperty, Value = Colors.White }
        }
            };

            Application.Current.Resources.Add("SmallButtonSecondary", secButtonStyle);
            Application.Current.Resources.Add("MediumButtonSecondary", secButtonStyle2);
            Application.Current.Resources.Add("LargeButtonSecondary", secButtonStyle3);
            Application.Current.Resources.Add("SubHeaderButtonSecondary", secButtonStyle4);
            #endregion

            #region ENTRY STYLES

            // The editor style reads the Micro named size straight from the helper, so it skips
            // the tablet, resolution and platform adjustments applied to label1 to label4.
            Style editorStyle = new Style(typeof(Editor))
            {
                Setters =
                {
                    new Setter { Property=Editor.FontSizeProperty,Value=FontHelper.GetLegacyNamedFont(LegacyNamedFont.Micro)},
                    new Setter { Property=Editor.BackgroundColorProperty,Value=Colors.White}
                }
            };


            Application.Current.Resources.Add("EditorStyle", editorStyle);

            // Quantity entries use the unadjusted Small size with white text on the primary
            // colour.
            Style qtyEntryStyle = new Style(typeof(Entry))
            {
                Setters =
                {
                    new Setter { Property=Entry.FontSizeProperty,Value=FontHelper.GetLegacyNamedFont(LegacyNamedFont.Small)},
                    new Setter { Property=Entry.BackgroundColorProperty, Value=Color.FromArgb("#FAA31B") },
                    new Setter {Property=Entry.TextColorProperty,Value=Colors.White },
                }
            };


            Application.Current.Resources.Add("QtyEntryStyle", qtyEntryStyle);


            // EntryPrimaryStyle and EntryPrimaryLargeStyle share the unadjusted Large size and
            // black text; they differ only in background, white here and transparent in the next
            // style.
            Style primaryEntryStyle = new Style(typeof(Entry))
            {
                Setters =
                {
                    new Setter{Property=Entry.FontSizeProperty,Value=FontHelper.GetLegacyNamedFont(LegacyNamedFont.Large)},
                    new Setter {Property=Entry.BackgroundColorProperty,Value=Colors.White},
                    new Setter {Property=Entry.TextColorProperty,Value=Colors.Black }
                }
            };

            Application.Current.Resources.Add("EntryPrimaryStyle", primaryEntryStyle);
            Style primaryEntryStyleLarge = new Style(typeof(Entry))
            {
                Setters =
                {
                    new Setter{Property=Entry.FontSizeProperty,Value=FontHelper.GetLegacyNamedFont(LegacyNamedFont.Large)},
                    new Setter {Property=Entry.BackgroundColorProperty,Value=Colors.Transparent},
                    new Setter {Property=Entry.TextColorProperty,Value=Colors.Black }
                }
            };

            Application.Current.Resources.Add("EntryPrimaryLargeStyle", primaryEntryStyleLarge);

            // This style is registered as EntryInstructionsStyle; it uses the unadjusted Small
            // size with black text on a transparent background.
            Style secondaryEntryStyle = new Style(typeof(Entry))
            {
                Setters =
                {
                    new Setter{Property=Entry.FontSizeProperty,Value=FontHelper.GetLegacyNamedFont(LegacyNamedFont.Small)},
                    new Setter {Property=Entry.BackgroundColorProperty,Value=Colors.Transparent},
                    new Setter {Property=Entry.TextColorProperty,Value=Colors.Black }
                }
            };

            Application.Current.Resources.Add("EntryInstructionsStyle", secondaryEntryStyle);

            // The picker style sets only a white background and leaves font size and text colour
            // to the picker's own defaults.
            Style pickerStyle = new Style(typeof(Picker))
            {
                Setters =
                {
                    new Setter {Property=Picker.BackgroundColorProperty,Value=Colors.White }
                }
            };


            Application.Current.Resources.Add("PickerStyle", pickerStyle);

            #endregion
        }
    }
}
