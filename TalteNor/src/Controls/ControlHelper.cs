/*
 * Builds the .NET MAUI views and strings used to show menu grids, modifier groups, order
 * adjustments and order line items, and maps small integer codes to display words. The class is
 * static and keeps no state, so each call builds fresh views. Every public order builder wraps its
 * one item, or each item of its sequence in turn, in a one-element list and hands it to a private
 * recursive helper at level 0. The helper writes one row per item, then recurses into ChildItems
 * at level + 1, so nested items follow their parent depth-first in the same container. The Grid
 * builders use three columns for quantity, description and price, and the StackLayout builders put
 * the same three labels in a horizontal row.
 */
using Microsoft.Maui.Layouts;
using Mopups.Services;
using SolleVia.Mobile.Data.Model;
using System.Collections.Generic;

namespace TalteNor.Controls;

/// <summary>
/// Static helper that builds views. Each label style is read from Application.Current.Resources by
/// key, so a style key missing from the app resources makes the lookup throw KeyNotFoundException.
/// </summary>
public static class ControlHelper
{
    /// <summary>
    /// Maps 0, 1 and 2 to "NONE", "YES" and "DOUBLE". Any number from 3 up falls back to "NONE", so
    /// 5 gives "NONE" and 2 gives "DOUBLE".
    /// </summary>
    public static string GetTextFromNumber(int number)
    {
        // The dictionary is rebuilt on every call. Its keys run from 0 without gaps, so the Count
        // check below matches the highest key plus one.
        Dictionary<int, string> numberTypes = new() {
            {0,"NONE" },
            {1,"YES" },
            {2,"DOUBLE" },
        };
        // This only checks the upper bound. A negative number passes the check, is not a key, and
        // the indexer throws KeyNotFoundException.
        if (number < numberTypes.Count)
        {
            return numberTypes[number];
        }
        // Any code the table does not hold falls back to the entry for 0.
        return numberTypes[0];
    }
    /// <summary>
    /// Same mapping as GetTextFromNumber, except 0 and every out-of-range number give "NO" instead
    /// of "NONE". For example, 1 gives "YES" and 7 gives "NO".
    /// </summary>
    public static string GetTextFromNumberNoMod(int number)
    {
        Dictionary<int, string> numberTypes = new() {
            {0,"NO" },
            {1,"YES" },
            {2,"DOUBLE" },
        };
        if (number < numberTypes.Count)
        {
            return numberTypes[number];
        }
        return numberTypes[0];
    }
    /// <summary>
    /// A two-entry version: 0 gives "NO" and 1 gives "YES". Because Count is 2, an input of 2 or
    /// more gives "NO", so the DOUBLE code 2 reads as "NO" here.
    /// </summary>
    public static string GetYesNoFromNumber(int number)
    {
        Dictionary<int, string> numberTypes = new() {
            {0,"NO" },
            {1,"YES" },
        };
        // A negative number passes this check too, and the lookup throws KeyNotFoundException.
        if (number < numberTypes.Count)
        {
            return numberTypes[number];
        }
        return numberTypes[0];
    }
    /// <summary>
    /// Lays the given controls out in a grid that fills row by row, left to right, with
    /// numberOfColumns equal-width columns. The caller gets the grid after the placement work
    /// inside Task.Run has finished.
    /// </summary>
    public static async Task<Microsoft.Maui.Controls.Grid> BuildGrid(IEnumerable<MenuItemControl> controls, int numberOfColumns)
    {   
        // Padding and spacing are zero, so the controls sit edge to edge. Any gap has to come from
        // the controls themselves.
        var gridLayout = new Microsoft.Maui.Controls.Grid
        {
            Padding = 0,
            ColumnDefinitions = new(),
            RowDefinitions = new(),
            ColumnSpacing =0,
            RowSpacing =0
        };
         
        // A null sequence returns an empty grid with no columns or rows, before any work is
        // queued.
        if(controls == null)
        {
            return gridLayout;
        }
        // All column setup and child placement run inside this delegate on a thread-pool thread.
        // The method awaits it, so the grid is complete when it is returned.
        await Task.Run(() => {
            
        // Each column is one star unit wide, so the columns share the grid width equally. With 3
        // columns each one gets a third.
        for (int i = 0; i < numberOfColumns; i++)
        {
            gridLayout.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });
        }

        // No RowDefinition is added until the first wrap, which also adds one for row 0; each wrap
        // adds one, as Auto height. For example, 5 controls in 2 columns land in rows 0, 0, 1, 1,
        // 2, and three RowDefinitions are added.
        int row = 0, col = 0;

        // The controls are enumerated once, in order, and that order decides their cell positions.
        foreach (var control in controls)
        {
            // The wrap check runs before the control is placed, so a new row is only started when
            // another control actually needs it. Exactly 4 controls in 2 columns therefore wrap
            // once, not twice.
            if (col == numberOfColumns)
            {
                col = 0;
                // This check is true only on the first wrap, because after it the collection is
                // never empty again.
                if (gridLayout.RowDefinitions.Count == 0)
                {
                    gridLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }
                gridLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                row++;
            }

            // The control is added as a child first, and then its Row and Column attached
            // properties are set from the running counters.
            gridLayout.Children.Add(control);
            Microsoft.Maui.Controls.Grid.SetRow(control, row);
            Microsoft.Maui.Controls.Grid.SetColumn(control, col);

            // Advancing the column after placement lets the wrap check at the top of the next pass
            // see a full row.
            col++;
        }
        });
        // If there are fewer controls than columns, no RowDefinition was added, and all children
        // use the grid's single implicit row 0.
        return gridLayout;
    }


    /// <summary>
    /// Builds a vertical list for the modifier groups. Each group adds a header block with its
    /// description and an optional charges notice, and then one ModifierControl per modifier, all
    /// as direct children of one outer StackLayout.
    /// </summary>
    public static StackLayout BuildModifiers(IEnumerable<CustomizeGroup> items)
    {   
        // Although named gridLayout, this is the outer StackLayout. Every group header and every
        // ModifierControl becomes a direct child of it, in the order they are built.
        var gridLayout = new Microsoft.Maui.Controls.StackLayout()
        {
            Padding = new Thickness(0, 0, 0, 0),
            VerticalOptions = LayoutOptions.Start            
        };
        // The outer layout stays in the accessibility tree and gets a spoken hint, so screen
        // readers announce the whole block as modifier options.
        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(gridLayout, true);
            SemanticProperties.SetHint(gridLayout, $"Modifier Options");
        
        // A null sequence still returns the layout with its accessibility hint set, but with no
        // children.
        if (items == null)
        {
            return gridLayout;
        }
        foreach (CustomizeGroup item in items)
        {
            // This wrapper holds only the group's header. Its 10-unit left and right padding
            // indents the header and nothing else.
            var mainLayout = new Microsoft.Maui.Controls.StackLayout
            {
                Padding = new Thickness(10, 0, 10, 0),
                VerticalOptions = LayoutOptions.Start
            };
            // There are two star-sized rows: row 0 holds the group description and row 1 holds the
            // charges notice when there is one.
            var titleGrid = new Microsoft.Maui.Controls.Grid
            {
                Padding = 0,
                ColumnSpacing = 0,
                RowSpacing = 0,
                RowDefinitions = new RowDefinitionCollection() {
                            new RowDefinition
                            {
                                Height = new GridLength(1, GridUnitType.Star)
                            },
                            new RowDefinition
                            {
                                Height = new GridLength(1, GridUnitType.Star)
                            }

                        }
            };
            // The description label uses the SubHeaderLabelSecondary style from app resources,
            // with font attributes reset to none.
            var title = new NarrowUltraLabel()
            {
                Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SubHeaderLabelSecondary"],
                FontAttributes = FontAttributes.None,
                Text = item.Description,
                VerticalTextAlignment = TextAlignment.Center
            };
            Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(title, true);
            Microsoft.Maui.Controls.Grid.SetRow(title, 0);
            titleGrid.Children.Add(title);
            // The notice is shown only when Order has a value and that value is 0. For a null
            // Order or any other value, row 1 of the title grid stays empty.
            if (item.Order.HasValue)
            {
                if (item.Order.Value == 0)
                {
                    BrandonLabel orderLabel = new()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        FontAttributes = FontAttributes.None,
                        Text = "Additional charges may apply",
                        VerticalTextAlignment = TextAlignment.Center
                    };
                    Microsoft.Maui.Controls.Grid.SetRow(orderLabel, 1);
                    Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(orderLabel, true);
                    titleGrid.Children.Add(orderLabel);
                }
            }
            mainLayout.Children.Add(titleGrid);
            // The header block is added to the outer layout before the group's modifiers, so each
            // header comes right above its own controls.
            gridLayout.Children.Add(mainLayout);

            // A group with null Modifiers shows only its header. Modifier controls go straight
            // into the outer layout, not into mainLayout, so they do not get the header's 10-unit
            // side padding.
            if (item.Modifiers != null)
            {
                foreach (var modifier in item.Modifiers)
                {
                    // Item is set directly here, and the binding set up below targets the same
                    // property.
                    var control = new ModifierControl { VerticalOptions = LayoutOptions.Start, Item = modifier };

                    // The binding reads the path "Item" from the control's own BindingContext, set
                    // on the next line, so it resolves to the same modifier object.
                    control.SetBinding(ModifierControl.ItemProperty, "Item", BindingMode.TwoWay);
                    // Each control gets its own anonymous context that wraps only its modifier.
                    // Without it, the "Item" path would resolve against whatever context the
                    // control inherits from its parent.
                    control.BindingContext = new { Item = modifier };
                    gridLayout.Children.Add(control);
                }
            }
        }
        
        return gridLayout;
    }
    /// <summary>
    /// Builds a grid with one row per adjustment tracking on the order. Each row has the adjustment
    /// text in the middle column and its value, right-aligned, in the right column.
    /// </summary>
    public static Microsoft.Maui.Controls.Grid BuildAdjustmentGrid(OpenOrder order)
    {
        // The columns are star, auto and star, with 8 units of spacing. The middle column sizes to
        // the description, and the two outer columns split the remaining width equally. Column 0
        // is never filled here.
        var grd = new Microsoft.Maui.Controls.Grid()
        {
            Padding = new Thickness(0),
            RowSpacing = 8,
            ColumnSpacing = 8,
            RowDefinitions = new RowDefinitionCollection(),
            ColumnDefinitions = new ColumnDefinitionCollection() {
                            new ColumnDefinition
                            {
                                Width = new GridLength(1, GridUnitType.Star)
                            },
                            new ColumnDefinition
                            {
                                Width = new GridLength(1, GridUnitType.Auto)
                            },
                            new ColumnDefinition
                            {
                                Width = new GridLength(1, GridUnitType.Star)
                            },

                        }
        };
        // A null order or a null tracking list returns the grid with its three columns and no
        // rows.
        if (order != null && order.OpenAdjustmentsTrackings != null)
        {
            foreach (var orderItem in order.OpenAdjustmentsTrackings)
            {
                // The row is added before its labels, so RowDefinitions.Count - 1 below is the
                // index of this row. For the third tracking, Count is 3 and the labels go in row
                // 2.
                grd.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star)
                });
                // A null adjustment value is shown as 0.
                decimal price = orderItem.ncAdjustValue ?? 0;
                string tDescription = "";
                // Adjust.tAdjustmentDescription must be non-null when Adjust is set, because
                // ToUpper is called on it.
                if (orderItem.Adjust != null)
                    tDescription = orderItem.Adjust.tAdjustmentDescription.ToUpper();
                // This check runs second, so when both Adjust and WebAdjustment are set the promo
                // text replaces the adjustment description. The verbatim format string yields:
                // PROMO CODE "DISCOUNT". With neither set, the text stays empty.
                if (orderItem.WebAdjustment != null)
                    tDescription = string.Format(@"PROMO CODE ""{0}""", "DISCOUNT");

                // Despite its name, this label holds the description text and goes in the middle
                // column.
                var numberLabel = new BrandonLabel()
                {
                    Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                    FontAttributes = FontAttributes.Bold,
                    Text = tDescription,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                Microsoft.Maui.Controls.Grid.SetColumn(numberLabel, 1);
                Microsoft.Maui.Controls.Grid.SetRow(numberLabel, grd.RowDefinitions.Count - 1);

                grd.Children.Add(numberLabel);

                // Despite its name, this label holds the formatted price, right-aligned in column
                // 2.
                var desLabel = new BrandonLabel()
                {
                    Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                    FontAttributes = FontAttributes.Bold,
                    Text = Extentions.FromatPrice(price, false, true),
                    HorizontalTextAlignment = TextAlignment.End,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 2);
                Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                grd.Children.Add(desLabel);
            }
        }
        // Each tracking adds exactly one row, so the number of rows equals the number of
        // trackings.
        return grd;
    }
    /// <summary>
    /// Builds the three-column quantity, description and price grid for one open order item and all
    /// its nested children. Any exception while building returns a new empty Grid instead.
    /// </summary>
    public static Microsoft.Maui.Controls.Grid BuildOrderItemGrid(OpenOrderItem item, bool showPrice = true, bool showQty = true, bool showUnavailableInRed = false)
    {
        try
        {
            // The columns are star, auto and star with 8 units between them. Quantity takes the
            // left star column, description sizes itself in the middle, and price takes the right
            // star column.
            var grd = new Microsoft.Maui.Controls.Grid
            {
                Padding = 0,
                RowSpacing = 0,
                ColumnSpacing = 8,
                RowDefinitions = new(),
                ColumnDefinitions = new()
                        {
                            new ColumnDefinition
                            {
                                Width = new GridLength(1, GridUnitType.Star)
                            },
                            new ColumnDefinition
                            {
                                Width = new GridLength(1, GridUnitType.Auto)
                            },
                            new ColumnDefinition
                            {
                                Width = new GridLength(1, GridUnitType.Star)
                            }
                        }
            };
            // The single item is wrapped in a list so it can use the shared recursive helper that
            // takes a sequence. The showUnavailableInRed flag applies to this top-level item.
            AddItemToGrid(grd, new OpenOrderItem[] { item }.ToList(), 0, showPrice, showQty, showUnavailableInRed);
            return grd;
        }
        catch (Exception)
        {
            // The returned replacement grid has no columns, rows or children.
            return new Microsoft.Maui.Controls.Grid();
        }
    }
    /// <summary>
    /// Appends the rows for each open order item to grd. Level 0 uses bold MediumLabelBlack text,
    /// and any deeper level uses SmallLabelBlack with a space before the quantity. Row indices come
    /// from the current RowDefinitions count, so calls must add rows in the order they should
    /// appear. Any exception is caught here, so rows added before the failure stay in the grid and
    /// the remaining items are skipped.
    /// </summary>
    private static void AddItemToGrid(Microsoft.Maui.Controls.Grid grd, IEnumerable<OpenOrderItem> items, int level, bool showPrice, bool showQty = true, bool showUnavailableInRed = false)
    {
        try
        {
            // Only the first call from BuildOrderItemGrid is at level 0. Every recursive call
            // passes level + 1 and takes the else branch.
            if (level == 0)
            {
                foreach (var orderItem in items)
                {   
                    // The text is black unless the item is unavailable and the caller asked for
                    // red. An unavailable item with showUnavailableInRed false still shows black.
                    var textColor = Colors.Black;
                    if(!orderItem.IsAvailable && showUnavailableInRed)
                    {
                        textColor = Colors.Red;
                    }
                    // FormatHelper.FormatItem supplies the quantity, description and price
                    // strings, and all three labels of this row use them.
                    var formattedItem = FormatHelper.FormatItem(orderItem);
                    // The row is added before its labels, so RowDefinitions.Count - 1 points at
                    // it.
                    grd.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(1, GridUnitType.Star)
                    });
                    // With showQty false, column 0 stays empty for this row, but the column still
                    // exists.
                    if (showQty)
                    {
                        var numberLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"], FontAttributes = FontAttributes.Bold,
                            Text = formattedItem.Quantity,
                            TextColor = textColor,
                            LineBreakMode=LineBreakMode.WordWrap
                        };
                        Microsoft.Maui.Controls.Grid.SetColumn(numberLabel, 0);
                        Microsoft.Maui.Controls.Grid.SetRow(numberLabel, grd.RowDefinitions.Count - 1);
                        // The quantity and price labels are hidden from screen readers. The
                        // description label instead carries a combined spoken name with both
                        // values in it.
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(numberLabel, false);
                        grd.Children.Add(numberLabel);
                    }
                    {
                        var desLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                            FontAttributes = FontAttributes.Bold,
                            Text = formattedItem.Description.ToUpper(),
                            TextColor = textColor,
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                        Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(desLabel, true);
                        // The spoken name is built as quantity, a space, description, then " $"
                        // and the price when shown. For quantity "2", description "Burger" and
                        // price "5.00", it gives "2 Burger $5.00".
                        string s = "";
                        if (showQty)
                        {
                            s += formattedItem.Quantity;
                        }
                        s += " " + formattedItem.Description;
                        if (showPrice)
                        {
                            s += " $" + formattedItem.Price;
                        }
                        // Trim removes the leading space when quantity is hidden. With showQty
                        // false, " Burger $5.00" is read as "Burger $5.00". The visible label is
                        // upper-cased, but the spoken name keeps FormatItem's case.
                        AutomationProperties.SetName(desLabel, s.Trim());
                        grd.Children.Add(desLabel);
                    }
                    // The price label is right-aligned in column 2 so the prices line up at the
                    // right edge of the grid.
                    if (showPrice)
                    {
                        var priceLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                            FontAttributes = FontAttributes.Bold,
                            Text = formattedItem.Price,
                            TextColor = textColor,
                            HorizontalTextAlignment = TextAlignment.End,
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        Microsoft.Maui.Controls.Grid.SetColumn(priceLabel, 2);
                        Microsoft.Maui.Controls.Grid.SetRow(priceLabel, grd.RowDefinitions.Count - 1);
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(priceLabel, false);
                        grd.Children.Add(priceLabel);
                    }

                    // Children are added before this item's special instructions. The recursive
                    // call leaves out showUnavailableInRed, so child rows take the default false
                    // and are always drawn in black.
                    if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                    {
                        AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty);
                    }
                    // The instructions row is added after every child row, so a parent's
                    // instructions appear below its whole subtree.
                    if (!string.IsNullOrEmpty(orderItem.tOnlineInstructions))
                    {
                        grd.RowDefinitions.Add(new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Star)
                        });
                        var desLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                            FormattedText = new FormattedString()
                            {
                                Spans = 
                                {
                                    new Span()
                                    {
                                        Text = "Special Instructions: ",
                                        FontAttributes = FontAttributes.Bold,
                                        FontSize = 10,
                                    },
                                    new Span()
                                    {
                                        Text = orderItem.tOnlineInstructions,
                                        FontAttributes = FontAttributes.None,
                                        FontSize = 10,
                                    }
                                }
                            },
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                        Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                        // The instructions start in the description column and span into the price
                        // column, so the text can use both. The quantity column stays empty on
                        // this row.
                        Microsoft.Maui.Controls.Grid.SetColumnSpan(desLabel, 2);
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(desLabel, true);
                        Microsoft.Maui.Controls.AutomationProperties.SetName(desLabel, "Special Instructions "+ orderItem.tOnlineInstructions);//Some extra text so that the instructions are read out even if the screenreader disallows detection of label color
                        grd.Children.Add(desLabel);
                    }
                }
            }
            else
            {
                // This branch handles every child level with the same small, non-bold style.
                // Deeper children are not indented further, and only the leading space on the
                // quantity sets them apart.
                foreach (var orderItem in items)
                {
                    var textColor = Colors.Black;
                    if (!orderItem.IsAvailable && showUnavailableInRed)
                    {
                        textColor = Colors.Red;
                    }
                    var formattedItem = FormatHelper.FormatItem(orderItem);
                    grd.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(1, GridUnitType.Star)
                    });
                    if (showQty)
                    {
                        // The leading space pushes child quantities slightly right of the parent's
                        // quantity.
                        var numberLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                            Text = $" {formattedItem.Quantity}",
                            TextColor = textColor,
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        Microsoft.Maui.Controls.Grid.SetColumn(numberLabel, 0);
                        Microsoft.Maui.Controls.Grid.SetRow(numberLabel, grd.RowDefinitions.Count - 1);
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(numberLabel, false);
                        grd.Children.Add(numberLabel);
                    }
                    {
                        // The child description is upper-cased like the parent's, but it uses the
                        // smaller style without bold.
                        var desLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                            Text = formattedItem.Description.ToUpper(),
                            TextColor = textColor,
                            LineBreakMode = LineBreakMode.WordWrap
                        };

                        Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                        Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(desLabel, true);
                        grd.Children.Add(desLabel);
                        string s = "";
                        if (showQty)
                        {
                            s += formattedItem.Quantity;
                        }
                        s += " " + formattedItem.Description;
                        if (showPrice)
                        {
                            s += " $" + formattedItem.Price;
                        }
                        AutomationProperties.SetName(desLabel, s.Trim());
                    }
                    if (showPrice)
                    {
                        var priceLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                            Text = formattedItem.Price,
                            TextColor = textColor,
                            HorizontalTextAlignment = TextAlignment.End,
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        Microsoft.Maui.Controls.Grid.SetColumn(priceLabel, 2);
                        Microsoft.Maui.Controls.Grid.SetRow(priceLabel, grd.RowDefinitions.Count - 1);
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(priceLabel, false);
                        grd.Children.Add(priceLabel);
                    }
                    if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                    {
                        // Recursion passes level + 1 again, so grandchildren also land in this
                        // branch.
                        AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty);
                    }
                    // The instructions row for a child also comes after that child's own children.
                    if (!string.IsNullOrEmpty(orderItem.tOnlineInstructions))
                    {
                        grd.RowDefinitions.Add(new RowDefinition
                        {
                            Height = new GridLength(1, GridUnitType.Star)
                        });
                        var desLabel = new BrandonLabel()
                        {
                            Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                            FormattedText = new FormattedString()
                            {
                                Spans = 
                                {
                                    new Span()
                                    {
                                        Text = "Special Instructions: ",
                                        FontAttributes = FontAttributes.Bold,
                                        FontSize = 10,
                                    },
                                    new Span()
                                    {
                                        Text = orderItem.tOnlineInstructions,
                                        FontAttributes = FontAttributes.None,
                                        FontSize = 10,
                                    }
                                }
                            },
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        // As at level 0, the instructions span the description and price columns.
                        Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                        Microsoft.Maui.Controls.Grid.SetColumnSpan(desLabel, 2);
                        Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                        Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(desLabel, true);
                        Microsoft.Maui.Controls.AutomationProperties.SetName(desLabel, "Special Instructions " + orderItem.tOnlineInstructions);//Some extra text so that the instructions are read out even if the screenreader disallows detection of label color
                        grd.Children.Add(desLabel);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Builds one grid for a sequence of closed order items and their children. Each top-level item
    /// goes to the helper on its own at level 0. Exceptions are rethrown to the caller, and a null
    /// sequence throws when the loop starts.
    /// </summary>
    public static Microsoft.Maui.Controls.Grid BuildOrderItemGrid(IEnumerable<ClosedOrderItem> items, bool showPrice = true, bool showQty = true, bool noBold = false)
    {
        try
        {
            var grd = new Microsoft.Maui.Controls.Grid
            {
                Padding = 0,
                RowSpacing = 0,
                ColumnSpacing = 8,
                RowDefinitions = new(),
                ColumnDefinitions = new()
                {
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Auto)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    }
                }
            };
            // Calling the helper once per item gives the same rows as passing the whole sequence
            // at once, because the helper keeps adding rows to the same grid.
            foreach (ClosedOrderItem item in items)
            {
                // The sixth argument binds to the helper's noBold parameter. When it is true,
                // top-level items take the small, non-bold branch like children.
                AddItemToGrid(grd, new ClosedOrderItem[] { item }.ToList(), 0, showPrice, showQty, noBold);
            }
            return grd;
        }
        catch (Exception)
        {
            // The catch only rethrows, so the exception goes to the caller with its stack trace
            // unchanged.
            throw;
        }
    }
    /// <summary>
    /// Single-item form of the closed-order grid, with the same columns and noBold behavior as the
    /// sequence form.
    /// </summary>
    public static Microsoft.Maui.Controls.Grid BuildOrderItemGrid(ClosedOrderItem item, bool showPrice = true, bool showQty = true, bool noBold = false)
    {
        try
        {
            var grd = new Microsoft.Maui.Controls.Grid
            {
                Padding = 0,
                RowSpacing = 0,
                ColumnSpacing = 8,
                RowDefinitions = new(),
                ColumnDefinitions = new()
                {
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Auto)
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    }
                }
            };
            AddItemToGrid(grd, new ClosedOrderItem[] { item }.ToList(), 0, showPrice, showQty, noBold);
            return grd;
        }
        catch (Exception)
        {
            throw;
        }
    }
    /// <summary>
    /// Appends closed order items to grd. The bold MediumLabelBlack branch is used only at level 0
    /// when noBold is false, and every other case uses SmallLabelBlack. This helper does not color
    /// unavailable items and sets no accessibility properties.
    /// </summary>
    private static void AddItemToGrid(Microsoft.Maui.Controls.Grid grd, IEnumerable<ClosedOrderItem> items, int level, bool showPrice, bool showQty = true, bool noBold = false)
    {
        // For example, a top-level item with noBold true is drawn exactly like a child row, with a
        // leading space on the quantity and the "NO " prefix rule.
        if (level == 0 && !noBold)
        {
            foreach (var orderItem in items)
            {
                grd.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star)
                });
                if (showQty)
                {
                    // The quantity comes straight from nsSalesQuantity through ToString, not from
                    // FormatHelper.
                    var numberLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = orderItem.nsSalesQuantity.ToString(),
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(numberLabel, 0);
                    Microsoft.Maui.Controls.Grid.SetRow(numberLabel, grd.RowDefinitions.Count - 1);
                    grd.Children.Add(numberLabel);
                }
                {
                    // tSalesDescription must be non-null here, because ToUpper is called on it.
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = orderItem.tSalesDescription.ToUpper(),
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                    Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                    grd.Children.Add(desLabel);
                }
                if (showPrice)
                {
                    // Top-level prices pass false as the first FromatPrice flag and child prices
                    // pass true. The third flag is true in both.
                    var priceLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = Extentions.FromatPrice(orderItem.ncNetTotal, false, true),
                        HorizontalTextAlignment = TextAlignment.End,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(priceLabel, 2);
                    Microsoft.Maui.Controls.Grid.SetRow(priceLabel, grd.RowDefinitions.Count - 1);
                    grd.Children.Add(priceLabel);
                }
                // This recursion leaves out noBold, but this branch runs only when noBold is
                // false, so children get the same value.
                if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                {
                    AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty);
                }
                // Instructions are placed after all child rows, as in the open-order grid.
                if (!string.IsNullOrEmpty(orderItem.tOnlineInstructions))
                {
                    grd.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(1, GridUnitType.Star)
                    });
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        FormattedText = new FormattedString()
                        {
                            Spans = 
                                {
                                    new Span()
                                    {
                                        Text = "Special Instructions: ",
                                        FontAttributes = FontAttributes.Bold,
                                        FontSize = 10,
                                    },
                                    new Span()
                                    {
                                        Text = orderItem.tOnlineInstructions,
                                        FontAttributes =  FontAttributes.None,
                                        FontSize= 10,
                                    }
                                }
                        },
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                    Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);

                    // The span is set after the row and column, and attached properties can be set
                    // in any order before the label is added.
                    Microsoft.Maui.Controls.Grid.SetColumnSpan(desLabel, 2);
                    grd.Children.Add(desLabel);
                }
            }
        }
        else
        {
            // This branch covers every child level, and top-level items when noBold is true.
            foreach (var orderItem in items)
            {
                grd.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star)
                });
                if (showQty)
                {
                    var numberLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = $" {orderItem.nsSalesQuantity}",
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(numberLabel, 0);
                    Microsoft.Maui.Controls.Grid.SetRow(numberLabel, grd.RowDefinitions.Count - 1);
                    grd.Children.Add(numberLabel);
                }
                {
                    // When nlAdverbNumber is 2, "NO " goes before the description, and a null
                    // value counts as 0. For example, adverb 2 with "Onions" shows "NO Onions".
                    // This branch does not upper-case the description.
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = $"{(orderItem.nlAdverbNumber.GetValueOrDefault() == 2 ? "NO " : "")}{orderItem.tSalesDescription}",
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                    Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                    grd.Children.Add(desLabel);
                }
                if (showPrice)
                {
                    // The price uses the true first flag of FromatPrice, unlike the bold top-level
                    // branch.
                    var priceLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = Extentions.FromatPrice(orderItem.ncNetTotal, true, true),
                        HorizontalTextAlignment = TextAlignment.End,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(priceLabel, 2);
                    Microsoft.Maui.Controls.Grid.SetRow(priceLabel, grd.RowDefinitions.Count - 1);
                    grd.Children.Add(priceLabel);
                }
                if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                {
                    // noBold is passed on here, although the recursive call always lands in this
                    // branch anyway because its level is above 0.
                    AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty, noBold);
                }
                if (!string.IsNullOrEmpty(orderItem.tOnlineInstructions))
                {
                    grd.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(1, GridUnitType.Star)
                    });
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        FormattedText = new FormattedString
                        {
                            Spans = 
                                {
                                    new Span()
                                    {
                                        Text = "Special Instructions: ",
                                        FontAttributes = FontAttributes.Bold,
                                        FontSize = 10,
                                    },
                                    new Span()
                                    {
                                        Text = orderItem.tOnlineInstructions,
                                        FontAttributes = FontAttributes.None,
                                        FontSize = 10,
                                    }
                                }
                        },
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    Microsoft.Maui.Controls.Grid.SetColumn(desLabel, 1);
                    Microsoft.Maui.Controls.Grid.SetColumnSpan(desLabel, 2);
                    Microsoft.Maui.Controls.Grid.SetRow(desLabel, grd.RowDefinitions.Count - 1);
                    grd.Children.Add(desLabel);
                }
            }
        }

    }
    /// <summary>
    /// Builds a vertical StackLayout with one horizontal row per open order item and its children,
    /// depth-first. Unlike the grid version, it reads the raw item fields instead of FormatHelper,
    /// adds no special-instructions rows and does not color unavailable items. Exceptions are
    /// rethrown.
    /// </summary>
    public static Microsoft.Maui.Controls.StackLayout BuildOrderItemStackPanel(OpenOrderItem item, bool showPrice = true, bool showQty = true)
    {
        try
        {
            // Spacing 0 stacks the item rows with no gap between them.
            var grd = new Microsoft.Maui.Controls.StackLayout
            {
                Padding = 0,
                Spacing = 0,
                Orientation = StackOrientation.Vertical
            };
            // The single item is wrapped in a list and handed to the StackLayout overload of the
            // helper at level 0.
            AddItemToGrid(grd, new OpenOrderItem[] { item }.ToList(), 0, showPrice, showQty);
            return grd;
        }
        catch (Exception)
        {
            throw;
        }
    }
    /// <summary>
    /// Appends a horizontal row for each open order item to the vertical layout grd, then recurses
    /// into its children. Level 0 uses bold MediumLabelBlack and deeper levels use SmallLabelBlack.
    /// </summary>
    private static void AddItemToGrid(Microsoft.Maui.Controls.StackLayout grd, IEnumerable<OpenOrderItem> items, int level, bool showPrice, bool showQty = true)
    {
        if (level == 0)
        {
            foreach (var orderItem in items)
            {
                // Each item gets its own horizontal row holding quantity, description and price in
                // that order, with no spacing, so the labels sit directly next to each other.
                var g = new Microsoft.Maui.Controls.StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    Padding = 0
                };
                if (showQty)
                {
                    var numberLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = orderItem.nsSalesQuantity.ToString(),
                        HorizontalOptions = LayoutOptions.Start,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(numberLabel);
                }
                {
                    // The text comes from tCellDescription, which must be non-null here because
                    // ToUpper is called on it.
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = orderItem.tCellDescription.ToUpper(),
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(desLabel);
                }
                if (showPrice)
                {
                    var priceLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = Extentions.FromatPrice(orderItem.ncNetTotal, false, true),
                        HorizontalOptions = LayoutOptions.End,
                        HorizontalTextAlignment = TextAlignment.End,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(priceLabel);
                }
                // The parent's row is added to the outer layout before the recursion, so children
                // appear below it.
                grd.Children.Add(g);
                if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                {
                    AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty);
                }
            }
        }
        else
        {
            foreach (var orderItem in items)
            {
                var g = new Microsoft.Maui.Controls.StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    Padding = 0
                };
                if (showQty)
                {
                    var numberLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = $" {orderItem.nsSalesQuantity}",
                        HorizontalOptions = LayoutOptions.Start,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(numberLabel);
                }
                {
                    // The same "NO " prefix rule as the closed-order helpers, applied to
                    // tCellDescription without changing its case.
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = $"{(orderItem.nlAdverbNumber.GetValueOrDefault() == 2 ? "NO " : "")}{orderItem.tCellDescription}",
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(desLabel);
                }
                if (showPrice)
                {
                    var priceLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = Extentions.FromatPrice(orderItem.ncNetTotal, true, true),
                        HorizontalOptions = LayoutOptions.End,
                        HorizontalTextAlignment = TextAlignment.End,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(priceLabel);
                }
                grd.Children.Add(g);
                if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                {
                    // Recursion does not pass a noBold flag because this overload has none. Every
                    // level below 0 uses this branch.
                    AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty);
                }
            }
        }
    }
    /// <summary>
    /// StackLayout version of the closed-order grid. Each top-level item is passed on its own at
    /// level 0, with the noBold switch, and exceptions are rethrown.
    /// </summary>
    public static Microsoft.Maui.Controls.StackLayout BuildOrderItemStackLayout(IEnumerable<ClosedOrderItem> items, bool showPrice = true, bool showQty = true, bool noBold = false)
    {
        try
        {
            // No orientation is set, so the outer layout uses StackLayout's default vertical
            // orientation.
            var grd = new Microsoft.Maui.Controls.StackLayout
            {
                Padding = 0,
                Spacing = 0,
            };
            foreach (ClosedOrderItem item in items)
            {
                // noBold is passed as the last argument. When it is true, top-level rows use the
                // small style and the "NO " prefix rule.
                AddItemToGrid(grd, new ClosedOrderItem[] { item }.ToList(), 0, showPrice, showQty, noBold);
            }
            return grd;
        }
        catch (Exception)
        {
            throw;
        }
    }
    /// <summary>
    /// Appends closed order items as horizontal rows to the layout, choosing bold or small style as
    /// in the closed-order grid helper. Children follow their parent, depth-first.
    /// </summary>
    private static void AddItemToGrid(Microsoft.Maui.Controls.StackLayout grd, IEnumerable<ClosedOrderItem> items, int level, bool showPrice, bool showQty = true, bool noBold = false)
    {
        if (level == 0 && !noBold)
        {
            foreach (var orderItem in items)
            {
                // Unlike the open-order stack rows, these rows put 8 units of space between
                // quantity, description and price.
                var g = new Microsoft.Maui.Controls.StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = 0,
                    Spacing = 8,
                };
                if (showQty)
                {
                    var numberLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = orderItem.nsSalesQuantity.ToString(),
                        HorizontalOptions = LayoutOptions.Start,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(numberLabel);
                }
                {
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = orderItem.tSalesDescription.ToUpper(),
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(desLabel);
                }
                if (showPrice)
                {
                    var priceLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["MediumLabelBlack"],
                        FontAttributes = FontAttributes.Bold,
                        Text = Extentions.FromatPrice(orderItem.ncNetTotal, false, true),
                        HorizontalOptions = LayoutOptions.End,
                        HorizontalTextAlignment = TextAlignment.End,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(priceLabel);
                }
                grd.Children.Add(g);
                if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                {
                    // In this branch noBold is false, so leaving it out of the call passes the
                    // same value.
                    AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty);
                }
            }
        }
        else
        {
            foreach (var orderItem in items)
            {
                var g = new Microsoft.Maui.Controls.StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = 0,
                    Spacing = 8,
                };
                if (showQty)
                {
                    var numberLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = $" {orderItem.nsSalesQuantity}",
                        HorizontalOptions = LayoutOptions.Start,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(numberLabel);
                }
                {
                    var desLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = $"{(orderItem.nlAdverbNumber.GetValueOrDefault() == 2 ? "NO " : "")}{orderItem.tSalesDescription}",
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(desLabel);
                }
                if (showPrice)
                {
                    var priceLabel = new BrandonLabel()
                    {
                        Style = (Microsoft.Maui.Controls.Style)Microsoft.Maui.Controls.Application.Current.Resources["SmallLabelBlack"],
                        Text = Extentions.FromatPrice(orderItem.ncNetTotal, true, true),
                        HorizontalOptions = LayoutOptions.End,
                        HorizontalTextAlignment = TextAlignment.End,
                        LineBreakMode = LineBreakMode.WordWrap
                    };
                    g.Children.Add(priceLabel);
                }
                grd.Children.Add(g);
                if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
                {
                    // Passing noBold keeps the flag explicit, although children take this branch
                    // anyway because their level is above 0.
                    AddItemToGrid(grd, orderItem.ChildItems, level + 1, showPrice, showQty, noBold);
                }
            }
        }
    }
    /// <summary>
    /// Turns closed order items and all their children into plain text, one line per item. Each
    /// line is followed by Environment.NewLine, including the last. An empty sequence gives an
    /// empty string, and exceptions are rethrown.
    /// </summary>
    public static string BuildOrderItemText(IEnumerable<ClosedOrderItem> items, bool showPrice = true, bool showQty = true)
    {
        try
        {
            // This list collects the finished lines in depth-first order before they are joined.
            var grd = new List<string>();
            foreach (ClosedOrderItem item in items)
            {
                // Each top-level item is passed in its own one-element list. The text helper takes
                // no level, so children are formatted the same way as their parents.
                AddItemToText(grd, new[] { item }.ToList(), showPrice, showQty);
            }
            // Concatenation puts a newline after every line. For two lines "2 FRIES" and "1
            // DRINK", the result is "2 FRIES", newline, "1 DRINK", newline.
            string s = "";
            grd.ForEach((q) => {
                s += q + Environment.NewLine;
            });
            return s;
        }
        catch (Exception)
        {
            throw; 
        }
    }
    /// <summary>
    /// Adds one line per item to grd, then recurses into that item's children, so each child line
    /// comes right after its parent's line with no indentation.
    /// </summary>
    private static void AddItemToText(List<string> grd, IEnumerable<ClosedOrderItem> items, bool showPrice, bool showQty = true)
    {
        foreach (var orderItem in items)
        {
            // The line is built as quantity, upper-cased description and price, each followed by a
            // space, then trimmed. With quantity 2, description "fries" and showPrice false, the
            // line is "2 FRIES".
            string s = "";
            if (showQty)
            {
                s += orderItem.nsSalesQuantity.ToString() + " ";
            }
            // tSalesDescription must be non-null, because ToUpper is called on it. Unlike the
            // small-style rows, no "NO " prefix is added here.
            s+= orderItem.tSalesDescription.ToUpper() + " ";
            if (showPrice)
            {
                s+= Extentions.FromatPrice(orderItem.ncNetTotal, false, true) + " ";
            }
            // Trim removes the trailing space left after the last part, whichever parts were
            // included.
            grd.Add(s.Trim());
            if (orderItem.ChildItems != null && orderItem.ChildItems.Any())
            {
                // Child lines use the same flags and format as their parent, so nothing in the
                // text marks them as children.
                AddItemToText(grd, orderItem.ChildItems, showPrice, showQty);
            }
        }
    }
}
