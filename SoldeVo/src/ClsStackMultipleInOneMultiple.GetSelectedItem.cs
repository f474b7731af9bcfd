/*
 * Chooses, for one named chart view, which of the caller's selections is spread across the chart
 * as separate items and which are folded into the chart title. GetSelectedItem reads the selection
 * lists and title strings carried by its DataObject argument, plus the class fields appDescName
 * and serverDescName, and leaves its answer in the class fields ItemList, ItemDescList, ItemName
 * and TitlePart1 to TitlePart3 instead of returning it. Those two class fields must already hold
 * the current feature and server text before the call, because many branches read them directly.
 * Two-part views write TitlePart1 and TitlePart2 only, while three-part views write all three
 * title parts.
 */
using DevComponents.DotNetBar;
using System;
using System.Linq;
using System.Net.Mime;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.Core.Enums;
using Xceed.Chart.Core.EventArgs;
using Xceed.Chart.Core.Models;
using Xceed.Chart.Core.Models.Labels;
using Xceed.Chart.Core.Models.VisualAttributes;
using Xceed.Chart.Core.Options;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Standard.Axis;
using Xceed.Chart.Standard.DrawingAttributes;
using Xceed.Chart.Standard.RenderingHelpers;
using Xceed.Chart.Standard.Series;

namespace SoldeVo
{
    public partial class ClsStackMultipleInOneMultiple
    {
        /// <summary>
        /// Picks which selection becomes the chart's items (ItemList, ItemDescList, ItemName) and
        /// builds the title pieces from the other selections, based on the view named by strName.
        /// An strName that matches no case assigns nothing, so every field keeps the value it had
        /// before the call.
        /// </summary>
        private void GetSelectedItem(string strName, DataObject DataObject)
        {

            // The case labels must match the view names exactly, including spaces and the " - "
            // separators. A label that differs in any character falls through without a match.
            switch (strName)
            {
                // Two-part rule used throughout: the first selection becomes the items when it has
                // more than one entry, or at least as many entries as the second. Otherwise the
                // second selection becomes the items, and the first appears in the title.
                case "Features - User Groups":
                    // Example: 1 feature and 3 user groups gives 1 > 1 false and 1 >= 3 false, so
                    // the user groups become the items. With 2 features the first test already
                    // passes, whatever the group count.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Features win here. Example: 3 features and 5 user groups pass the first
                        // test because 3 > 1, so the chart spreads the three features, and the
                        // five user groups are only named in the title even though there are more
                        // of them. A list wins outright as soon as it has two entries, whatever
                        // the other count is.
                        ItemList = DataObject.AppNameList;
                        // ItemDescList always comes from the same kind as ItemList across the
                        // whole method: AppNameDescList appears only beside AppNameList, and
                        // ServerNameDescList only beside ServerNameList. Any new branch that picks
                        // features or servers has to assign both lists of the pair together.
                        ItemDescList = DataObject.AppNameDescList;
                        // ItemName holds the plural label of the kind that became the items. Every
                        // branch in the method writes ItemName and TitlePart1 with the same
                        // wording, "Features" and "Features: " here, so the two labels agree after
                        // any matched call.
                        ItemName = "Features";
                        // TitlePart1 holds only the label of the chosen kind and no names. The
                        // title pieces built here name only the selections that did not become the
                        // items.
                        TitlePart1 = "Features: ";
                        // Singular or plural is chosen by whether the joined title contains a
                        // comma. "A" gives " - User Group: A", and "A, B" gives " - User Groups:
                        // A, B". A single name that contains a comma of its own therefore reads as
                        // plural.
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            // Every TitlePart2 and TitlePart3 value starts with the " - "
                            // separator, so the pieces read correctly when joined in order after
                            // TitlePart1. Example: a lone group named G gives TitlePart2 " - User
                            // Group: G", and the joined text begins "Features:  - User Group: G".
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            // The plural label is used as soon as the title text contains any
                            // comma. The number of entries in UserGroupList is never consulted for
                            // the label. Example: "G1, G2, G3" gives " - User Groups: G1, G2, G3".
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // Reached only with at most one feature and more user groups than
                        // features, so UserGroupList holds at least one entry whenever this branch
                        // runs. Example: 0 features and 2 user groups gives 0 > 1 false and 0 >= 2
                        // false, so the two user groups become the items.
                        ItemList = DataObject.UserGroupList;
                        // User groups have no separate description list, so the same list serves
                        // as both the items and their descriptions.
                        ItemDescList = DataObject.UserGroupList;
                        // The item label is plural, "User Groups", even when only one group is
                        // selected, because ItemName is fixed per kind and not chosen from a
                        // count.
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        // appDescName feeds the title in place of a DataObject title field
                        // whenever features are the title part rather than the items.
                        if (appDescName.IndexOf(",") == -1)
                        {
                            // appDescName is searched for a comma the same way as the DataObject
                            // titles, so its label depends only on its text. Example: a single
                            // feature name without a comma gives " - Feature: " followed by that
                            // name.
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;
                // Same two-part rule as "Features - User Groups", with host groups as the second
                // selection.
                case "Features - Host Groups":
                    // Example: 1 feature and 2 host groups makes the host groups the items. 1
                    // feature and 1 host group keeps the features as items, because 1 >= 1.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 2 features and 1 host group pass on 2 > 1, so features are the
                        // items, and the lone host group appears in TitlePart2 with the singular
                        // label as long as HostGroupTitle holds no comma.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // HostGroupTitle comes from the DataObject argument, while the feature
                        // text in the other branch comes from the class field appDescName. Both
                        // sources must be current before this call, since either can end up in the
                        // title.
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Reached only with at most one feature and more host groups than
                        // features, so HostGroupList holds at least one entry whenever it becomes
                        // the items here. Example: 1 feature and 3 host groups gives 1 > 1 false
                        // and 1 >= 3 false.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        // ItemName "Host Groups" and TitlePart1 "Host Groups: " share the same
                        // wording. A change to one label has to be made to the other, and in every
                        // other view that can pick host groups, or the labels drift apart.
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;
                // Features are tested first even though servers lead the view name, so features
                // become the items unless they are fewer than the servers and there is at most one
                // feature.
                case "Servers - Features":
                    // Example: 1 feature and 4 servers makes the servers the items, and the title
                    // then reads "Servers: ... - Feature: <appDescName>".
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerNameList.Count)
                    {
                        // Example: 2 features and 6 servers give 2 > 1, so features are the items
                        // even though servers lead the view name and outnumber them. The servers
                        // then appear only in TitlePart2, through serverDescName.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // serverDescName is used here rather than a DataObject title field. It is
                        // the server text for every view that pairs single servers with something.
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            // The server label depends only on commas in serverDescName, not on
                            // the ServerNameList count. Example: one server name gives " - Server:
                            // " plus that name, and two comma-joined names give " - Servers: "
                            // plus both.
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 0)
                    {
                        // Reached only with at most one feature and more servers than features.
                        // Example: 1 feature and 3 servers gives 1 > 1 false and 1 >= 3 false, so
                        // the three servers become the items and their descriptions come from
                        // their own list.
                        ItemList = DataObject.ServerNameList;
                        // Servers, like features, have a separate description list, so
                        // ItemDescList differs from ItemList only when features or servers are the
                        // items.
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        // With servers as the items, the only remaining selection is features, so
                        // TitlePart2 carries appDescName and TitlePart3 is not touched.
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;
                // Same two-part rule, comparing features with server groups. Server groups share
                // one list for items and descriptions.
                case "Server Groups - Features":
                    // Example: 0 features and 0 server groups gives 0 >= 0, so the empty feature
                    // list becomes the items.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count)
                    {
                        // Example: 1 feature and 1 server group gives 1 >= 1, so the single
                        // feature is the item and the single server group is named with the
                        // singular label, unless ServerGroupTitle contains a comma.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // Server groups take their title text from ServerGroupTitle on DataObject.
                        // Single servers use the class field serverDescName instead, so the two
                        // kinds are filled from different places.
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 0)
                    {
                        // Example: 1 feature and 4 server groups fails both tests, so the four
                        // server groups become the items and serve as their own descriptions.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        // The feature text again comes from appDescName rather than from any
                        // DataObject title. A caller that changes the feature selection must
                        // update that field before calling this method, or the title names the
                        // earlier features.
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;
                // Three-part rule: first choose between features and servers, then compare the
                // winner with user groups. The selection that does not win stays in the title as
                // TitlePart2 and TitlePart3.
                case "Servers - Features - User Groups":
                    // Unlike the two-part views, the equal-count test here also needs both lists
                    // to be non-empty. Without those checks, 0 features and 0 servers would make
                    // features the items. With them, that case moves on to the servers against
                    // user groups test.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Inner choice between features and user groups. Example: 1 feature and 3
                        // user groups gives user groups as items, with features in TitlePart2 and
                        // servers in TitlePart3.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                        {
                            // Reached either with more than one feature, or with exactly one
                            // feature, exactly one server and at most one user group. The outer
                            // test lets a lone feature through only when 1 >= the server count and
                            // that count is non-zero, which forces one server, and the inner test
                            // then needs 1 >= the user group count. Example: 2 features, 5 servers
                            // and 7 user groups pass both tests through 2 > 1.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            // With features as the items, TitlePart2 holds the servers and
                            // TitlePart3 the user groups, which keeps the order of the view name
                            // for the two selections left in the title.
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            // When features are the items, the server text fills TitlePart2 and
                            // the user groups fill TitlePart3.
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                // UserGroupTitle picks its own singular or plural label,
                                // independently of the server text above. Example: serverDescName
                                // "S1, S2" and UserGroupTitle "G" give " - Servers: S1, S2" and "
                                // - User Group: G".
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature and exactly one server, which
                            // passed the outer test, and at least two user groups, which beat the
                            // lone feature. Example: 1 feature, 1 server and 2 user groups gives 1
                            // >= 1 first, then 1 >= 2 false, so the user groups are the items.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            // The order is features, then servers, when user groups are the items.
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Reached when features failed the first test, so the choice is now
                        // between servers and user groups. Example: 1 feature, 3 servers and 2
                        // user groups gives 1 >= 3 false, then 3 > 1, so the servers are the items
                        // even with two user groups present.
                        ItemList = DataObject.ServerNameList;
                        // Servers keep their separate description list in the three-part views as
                        // well, so ItemDescList is ServerNameDescList whenever servers are the
                        // items.
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        // TitlePart2 always carries the feature text and TitlePart3 the user
                        // groups in this branch.
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else
                    {
                        // Reached when features failed their test and the servers have at most one
                        // entry and fewer than the user groups. Example: 0 features, 1 server and
                        // 2 user groups: 0 > 1 and the non-zero check fail, then 1 > 1 and 1 >= 2
                        // fail, so the user groups are the items.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        // The title order here matches the nested user groups branch above, with
                        // features in TitlePart2 and servers in TitlePart3, so both routes to user
                        // groups give the same title layout.
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Same three-part rule as "Servers - Features - User Groups", with host groups as
                // the third selection.
                case "Servers - Features - Host Groups":
                    // Both counts must be non-zero for the equal-count test to pick features.
                    // Example: 1 feature and 0 servers fails here and moves to the servers against
                    // host groups test.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Example: 1 feature and 2 host groups makes the host groups the items.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            // Example: 3 features, 1 server and 1 host group pass both tests
                            // through 3 > 1, so the features are the items, and the single server
                            // and single host group take the singular labels as long as their text
                            // has no comma.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            // HostGroupTitle fills TitlePart3 after the server text, in the slot
                            // that UserGroupTitle takes in the matching user groups view.
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature and one server, which passed
                            // the outer test, and at least two host groups. Example: 1 feature, 1
                            // server and 2 host groups gives 1 >= 2 false in the inner test.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            // Servers go to TitlePart3 in this branch, after the features, and
                            // their text is serverDescName rather than a DataObject title.
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 0 features, 2 servers and 5 host groups: the first test fails
                        // because 0 > 1 and 0 >= 2 are both false, then 2 > 1 makes the servers
                        // the items, with the host groups named in TitlePart3.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Example: 1 feature, 0 servers and 1 host group: the first test fails on
                        // the non-zero check although 1 >= 0, then 0 > 1 and 0 >= 1 fail, so the
                        // single host group is the item.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Feature groups become the items when there is more than one of them. The
                // fallback part of the test compares AppGroupList with UserGroupList.
                case "Feature Groups - User Groups":
                    // Example: 1 feature group and 1 user group gives 1 >= 1, so the feature group
                    // is the item. 0 feature groups and 1 user group fails both tests, and the
                    // user group becomes the item.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Feature groups share one list for items and descriptions, unlike single
                        // features.
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        // UserGroupTitle is the same title text the feature views use for user
                        // groups, so a user group selection reads the same in the title whether it
                        // is paired with features or with feature groups.
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // Reached only with at most one feature group and more user groups than
                        // feature groups. Example: 1 feature group and 3 user groups gives 1 > 1
                        // false and 1 >= 3 false, so the three user groups become the items.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        // AppGroupTitle names the feature groups in the title. appDescName is used
                        // only for single features.
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            // Example: AppGroupTitle "FG" gives " - Feature Group: FG", while
                            // "FG1, FG2" gives " - Feature Groups: FG1, FG2".
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;
                // Same pattern as "Feature Groups - User Groups": more than one feature group, or
                // the AppGroupList count against the host group count, keeps the feature groups as
                // items.
                case "Feature Groups - Host Groups":
                    // Example: 2 feature groups and 9 host groups pass on 2 > 1, so the feature
                    // groups are the items. With 1 feature group and 2 host groups, the host
                    // groups win.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        // HostGroupTitle picks the host group label by its commas alone. The
                        // HostGroupList count plays no part in the label.
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Reached only with at most one feature group and more host groups than
                        // feature groups, so at least one host group is present whenever this
                        // branch sets the items.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;
                // More than one feature group, or the AppGroupList count against the server count,
                // keeps the feature groups as items. Otherwise the servers become the items with
                // their own description list.
                case "Servers - Feature Groups":
                    // Feature groups are tested first although servers lead the view name.
                    // Example: 1 feature group and 1 server gives 1 >= 1, so the feature group is
                    // the item and the server moves to the title.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        // The server text comes from serverDescName, as in every single-server
                        // view.
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 0)
                    {
                        // Example: 0 feature groups and 2 servers gives 0 > 1 false and 0 >= 2
                        // false, so the servers are the items and ServerNameDescList supplies
                        // their descriptions.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        // Feature groups use AppGroupTitle for their title text in every view,
                        // while single features use appDescName. Swapping the two would put the
                        // text of one kind under the label of the other.
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;
                // More than one feature group, or the AppGroupList count against the server group
                // count, keeps the feature groups as items.
                case "Server Groups - Feature Groups":
                    // Example: 1 feature group and 3 server groups fails 1 > 1 and 1 >= 3, so the
                    // server groups are the items. 0 of each passes on 0 >= 0 and leaves the empty
                    // feature group list as the items.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        // ServerGroupTitle and AppGroupTitle both come from DataObject, so this
                        // view reads no class field for its title text, and its result depends
                        // only on the DataObject argument.
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 0)
                    {
                        // Reached with at most one feature group and more server groups than
                        // feature groups. The server groups then serve as their own descriptions.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;
                // Same three-part rule as the feature views, but every count here is on group
                // lists: AppGroupList, ServerGroupList and UserGroupList.
                case "Server Groups - Feature Groups - User Groups":
                    // Example: 1 feature group and 0 server groups fails the non-zero check, so
                    // the server groups are then compared with the user groups.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Example: 1 feature group and 2 user groups makes the user groups the
                        // items, with feature groups in TitlePart2 and server groups in
                        // TitlePart3.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                        {
                            // Reached either with more than one feature group, or with exactly one
                            // feature group, one server group and at most one user group. Example:
                            // 2 feature groups, 1 server group and 4 user groups pass through 2 >
                            // 1, with the server group then the user groups in the title.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            // All three title sources in this view are DataObject titles. No class
                            // field such as appDescName or serverDescName is read anywhere in this
                            // case.
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature group and exactly one server
                            // group, which passed the outer test, and at least two user groups.
                            // Example: 1 feature group, 1 server group and 3 user groups.
                            ItemList = DataObject.UserGroupList;
                            ItemDescList = DataObject.UserGroupList;
                            ItemName = "User Groups";
                            TitlePart1 = "User Groups: ";
                            // Feature groups are named first and server groups second, so
                            // TitlePart2 and TitlePart3 follow the same order in both branches
                            // that make the user groups the items.
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Example: 1 feature group, 2 server groups and 5 user groups: 1 >= 2
                        // fails the first test, then 2 > 1 makes the server groups the items, with
                        // the feature groups and then the user groups in the title.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else
                    {
                        // Example: 0 feature groups, 1 server group and 2 user groups: 0 > 1 and
                        // the non-zero check fail, then 1 > 1 and 1 >= 2 fail, so the user groups
                        // are the items.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // Same as "Server Groups - Feature Groups - User Groups", with host groups as the
                // third selection.
                case "Server Groups - Feature Groups - Host Groups":
                    // Example: 1 feature group and 1 server group passes on 1 >= 1 with both
                    // counts non-zero. 1 feature group and 2 server groups fails, so the server
                    // groups are then compared with the host groups.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Example: 1 feature group and 3 host groups makes the host groups the
                        // items.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            // Example: 1 feature group, 1 server group and 1 host group keeps the
                            // feature group as the item, because 1 >= 1 holds at both steps.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            // HostGroupTitle fills TitlePart3 after the server groups, matching
                            // the order of the view name.
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature group and one server group and
                            // at least two host groups. The host groups then head the title,
                            // followed by the feature group and then the server group.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 0 feature groups, 3 server groups and 1 host group: the first
                        // test fails on 0 > 1 and 0 >= 3, then 3 > 1 makes the server groups the
                        // items.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Example: 1 feature group, 0 server groups and 4 host groups: the
                        // non-zero check fails, then 0 > 1 and 0 >= 4 fail, so the host groups are
                        // the items.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // Servers are tested first here. They win with more than one entry or with at
                // least as many as the user groups, and the user groups are used only when they
                // outnumber at most one server.
                case "Servers - User Groups":
                    // Example: 1 server and 1 user group gives 1 >= 1, so the server is the item.
                    // 0 servers and 0 user groups also pass on 0 >= 0 and leave the empty server
                    // list as the items.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        // With servers as the items, the user groups go to TitlePart2 through
                        // UserGroupTitle, and serverDescName is not read in this branch.
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // Example: 1 server and 2 user groups fails 1 > 1 and 1 >= 2, so the two
                        // user groups become the items and the server is named in TitlePart2.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        // The server text comes from the class field serverDescName even though
                        // the servers are also listed in DataObject.ServerNameList. The list count
                        // picks the branch and the field supplies the words.
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Same rule as "Servers - User Groups", with host groups.
                case "Servers - Host Groups":
                    // Example: 0 servers and 3 host groups fails both tests, so the host groups
                    // are the items. 2 servers and 3 host groups pass on 2 > 1 and keep the
                    // servers.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Reached only with at most one server and more host groups than servers,
                        // so the host group list is non-empty whenever it becomes the items here.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Same two-part rule. Server groups win with more than one entry or with at least
                // as many as the user groups.
                case "Server Groups - User Groups":
                    // Example: 1 server group and 4 user groups fails 1 > 1 and 1 >= 4, so the
                    // user groups become the items. 3 server groups and 4 user groups keep the
                    // server groups through 3 > 1.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.UserGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User Group: " + DataObject.UserGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - User Groups: " + DataObject.UserGroupTitle;
                        }
                    }
                    else if (DataObject.UserGroupList.Count > 0)
                    {
                        // Both selections in this view are groups, so whichever list becomes
                        // ItemList also serves as ItemDescList.
                        ItemList = DataObject.UserGroupList;
                        ItemDescList = DataObject.UserGroupList;
                        ItemName = "User Groups";
                        TitlePart1 = "User Groups: ";
                        // ServerGroupTitle, not serverDescName, supplies the text here, since the
                        // selection being named is server groups.
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // Same two-part rule, comparing server groups with host groups.
                case "Server Groups - Host Groups":
                    // Example: 1 server group and 1 host group keep the server group as the item
                    // because 1 >= 1.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else if (DataObject.HostGroupList.Count > 0)
                    {
                        // Example: 0 server groups and 2 host groups fails both tests, so the host
                        // groups are the items and TitlePart2 names the server groups through
                        // ServerGroupTitle.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // ArlUsers holds the individual users. Its count is compared like the group lists,
                // and it serves as both items and descriptions.
                case "Features - Users":
                    // Example: 1 feature and 5 users makes the users the items, titled "Users: ...
                    // - Feature: <appDescName>".
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 3 features and 10 users pass on 3 > 1, so the features are the
                        // items and the users appear only in the title through UserNameTitle.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // UserNameTitle supplies the user text. A comma in it switches " - User: "
                        // to " - Users: ".
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Reached with at most one feature and more users than features. Example:
                        // 0 features and 1 user gives 0 > 1 false and 0 >= 1 false, so the single
                        // user becomes the item.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        // ItemName "Users" differs from "User Groups" by one word, so the label
                        // alone separates individual users from user groups.
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;
                // Same three-part rule as "Servers - Features - User Groups", with ArlUsers as the
                // third selection.
                case "Servers - Features - Users":
                    // Example: 2 features and 1 server pass on 2 > 1. 1 feature and 2 servers
                    // fail, because 1 >= 2 is false, and the choice moves on to servers against
                    // users.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Example: 1 feature, 1 server and 4 users makes the users the items, with
                        // features then servers in the title.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            // Example: 1 feature, 1 server and 1 user keeps the feature as the
                            // item, since 1 >= 1 holds against both the servers and the users.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            // UserNameTitle fills TitlePart3, after the server text, in the slot
                            // the group views fill with a group title.
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server and at
                            // least two users. Example: 1 feature, 1 server and 2 users gives 1 >=
                            // 2 false in the inner test.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 1 feature, 2 servers and 3 users: 1 >= 2 fails the first test,
                        // then 2 > 1 makes the servers the items even though the users outnumber
                        // them.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Example: 1 feature, 0 servers and 2 users: the non-zero check fails the
                        // first test, then 0 > 1 and 0 >= 2 fail, so the two users become the
                        // items.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Three-part rule comparing features with server groups first, then the winner
                // with users.
                case "Server Groups - Features - Users":
                    // Both lists must be non-empty for the equal-count test to pick features.
                    // Example: 1 feature and 1 server group passes.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // This inner test is reached either with more than one feature, which
                        // passes at once, or with exactly one feature and exactly one server
                        // group, since the outer test then needs 1 >= the server group count and a
                        // non-zero count.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                        {
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Here there are at least two users, because they outnumbered the
                            // single feature. The feature and the single server group then take
                            // singular labels unless their text holds a comma.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 0 features, 2 server groups and 7 users: 0 > 1 and the non-zero
                        // check fail, then 2 > 1 makes the server groups the items.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Reached when features failed their test and the server groups have at
                        // most one entry and fewer than the users. Example: 1 feature, 0 server
                        // groups and 3 users.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // More than one feature group, or the AppGroupList count against the user count,
                // keeps the feature groups as items.
                case "Feature Groups - Users":
                    // Example: 1 feature group and 1 user gives 1 >= 1, so the feature group is
                    // the item. 1 feature group and 2 users makes the users the items.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Reached only with at most one feature group and more users than feature
                        // groups, so at least one user is present when the users become the items.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;
                // Three-part rule: feature groups against servers first, then the winner against
                // users.
                case "Servers - Feature Groups - Users":
                    // Example: 0 feature groups and 2 servers fails, so the servers are then
                    // compared with the users.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Example: 1 feature group and 2 users makes the users the items, with
                        // feature groups then servers in the title.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            // Reached either with more than one feature group, or with exactly one
                            // feature group, exactly one server and at most one user. Example: 2
                            // feature groups, 5 servers and 8 users keep the feature groups
                            // through 2 > 1.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server and
                            // at least two users, which is why the users become the items.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 1 feature group, 3 servers and 1 user: 1 >= 3 fails the first
                        // test, then 3 > 1 makes the servers the items, with their own description
                        // list.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Example: 0 feature groups, 1 server and 2 users: 0 > 1 and 0 >= 1 fail,
                        // then 1 > 1 and 1 >= 2 fail, so the users are the items.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Same three-part rule, using feature groups, server groups and users.
                case "Server Groups - Feature Groups - Users":
                    // Passes with more than one feature group, or with exactly one feature group
                    // and exactly one server group. Example: 1 feature group and 0 server groups
                    // fails on the non-zero check.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Example: 1 feature group and 3 users makes the users the items.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.UserNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - User: " + DataObject.UserNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server
                            // group and at least two users.
                            ItemList = DataObject.ArlUsers;
                            ItemDescList = DataObject.ArlUsers;
                            ItemName = "Users";
                            TitlePart1 = "Users: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 1 feature group, 2 server groups and 1 user: 1 >= 2 fails the
                        // first test, and 2 > 1 makes the server groups the items.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else
                    {
                        // Example: 0 feature groups, 0 server groups and 1 user: the first test
                        // fails, then 0 > 1 and 0 >= 1 fail, so the single user is the item.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // Servers win with more than one entry or with at least as many as the users.
                // Otherwise the users become the items.
                case "Servers - Users":
                    // Example: 0 servers and 0 users gives 0 >= 0, so the empty server list
                    // becomes the items. 0 servers and 1 user makes the user the item.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Reached with at most one server and more users than servers. The servers
                        // are then named through serverDescName.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Same two-part rule, comparing server groups with users.
                case "Server Groups - Users":
                    // Example: 2 server groups and 20 users pass on 2 > 1, so the server groups
                    // are the items and the users are only named in the title.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.UserNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - User: " + DataObject.UserNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Users: " + DataObject.UserNameTitle;
                        }
                    }
                    else if (DataObject.ArlUsers.Count > 0)
                    {
                        // Example: 1 server group and 2 users fails 1 > 1 and 1 >= 2, so the users
                        // are the items.
                        ItemList = DataObject.ArlUsers;
                        ItemDescList = DataObject.ArlUsers;
                        ItemName = "Users";
                        TitlePart1 = "Users: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // ArlHosts holds the individual hosts and serves as both items and descriptions.
                // HostNameTitle supplies their title text.
                case "Features - Hosts":
                    // Example: 1 feature and 2 hosts makes the hosts the items.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 1 feature and 1 host keeps the feature as the item because 1 >=
                        // 1. The host is then named through HostNameTitle in TitlePart2.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Reached with at most one feature and more hosts than features, so at
                        // least one host is present. ItemName "Hosts" keeps individual hosts apart
                        // from "Host Groups".
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                    }
                    break;
                // Same three-part rule as "Servers - Features - Users", with ArlHosts as the third
                // selection.
                case "Servers - Features - Hosts":
                    // Example: 1 feature and 1 server passes on 1 >= 1 with both counts non-zero.
                    // 0 features and 1 server fails and leads to the servers against hosts test.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Example: 1 feature, 1 server and 3 hosts makes the hosts the items, with
                        // features then servers in the title.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            // Reached with more than one feature, or with exactly one feature, one
                            // server and at most one host.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server and at
                            // least two hosts, so both title parts name a single selection unless
                            // their text contains a comma.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 0 features, 1 server and 1 host: the first test fails, then 1
                        // >= 1 makes the server the item.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Example: 1 feature, 0 servers and 3 hosts: the non-zero check fails the
                        // first test, then 0 > 1 and 0 >= 3 fail, so the hosts are the items.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Three-part rule comparing features with server groups, then the winner with
                // hosts.
                case "Server Groups - Features - Hosts":
                    // Example: 1 feature and 2 server groups fails, since 1 > 1 and 1 >= 2 are
                    // both false. The server groups are then compared with the hosts.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Example: 1 feature and 2 hosts makes the hosts the items.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                        {
                            // Example: 2 features, 3 server groups and 4 hosts keep the features
                            // through 2 > 1 at both steps.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server group and
                            // at least two hosts.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 0 features, 1 server group and 0 hosts: the first test fails,
                        // then 1 >= 0 makes the server group the item.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Example: 0 features, 1 server group and 2 hosts: the first test fails,
                        // then 1 > 1 and 1 >= 2 fail, so the hosts are the items.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // More than one feature group, or the AppGroupList count against the host count,
                // keeps the feature groups as items.
                case "Feature Groups - Hosts":
                    // Example: 0 feature groups and 1 host fails both tests, so the host is the
                    // item. 0 feature groups and 0 hosts passes on 0 >= 0 and leaves the empty
                    // feature group list as the items.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.AppGroupList;
                        ItemDescList = DataObject.AppGroupList;
                        ItemName = "Feature Groups";
                        TitlePart1 = "Feature Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Reached with at most one feature group and more hosts than feature
                        // groups. The feature groups then take the title through AppGroupTitle.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                    }
                    break;
                // Three-part rule: feature groups against servers, then the winner against hosts.
                case "Servers - Feature Groups - Hosts":
                    // Example: 1 feature group and 1 server passes. 1 feature group and 0 servers
                    // fails on the non-zero check even though 1 >= 0.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Example: 1 feature group and 2 hosts makes the hosts the items, with
                        // feature groups then servers in the title.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            // Reached with more than one feature group, or with exactly one
                            // feature group, one server and at most one host.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server and
                            // at least two hosts.
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 1 feature group, 4 servers and 6 hosts: 1 >= 4 fails the first
                        // test, then 4 > 1 makes the servers the items.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Example: 0 feature groups, 0 servers and 1 host: the first test fails,
                        // then 0 > 1 and 0 >= 1 fail, so the single host is the item.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Same three-part rule, using feature groups, server groups and hosts.
                case "Server Groups - Feature Groups - Hosts":
                    // Example: 3 feature groups pass at once through 3 > 1, whatever the server
                    // group count.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Example: 1 feature group, 1 server group and 2 hosts fails here on 1 >=
                        // 2, so the hosts become the items.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                        {
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostNameTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server
                            // group and at least two hosts. Both group titles then follow "Hosts:
                            // ".
                            ItemList = DataObject.ArlHosts;
                            ItemDescList = DataObject.ArlHosts;
                            ItemName = "Hosts";
                            TitlePart1 = "Hosts: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 0 feature groups, 2 server groups and 2 hosts: the first test
                        // fails, then 2 > 1 makes the server groups the items.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else
                    {
                        // Example: 1 feature group, 0 server groups and 1 host: the first test
                        // fails on the non-zero check, then 0 > 1 and 0 >= 1 fail, so the host is
                        // the item.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // Servers win with more than one entry or with at least as many as the hosts.
                case "Servers - Hosts":
                    // Example: 1 server and 0 hosts gives 1 >= 0, so the server is the item. 1
                    // server and 2 hosts makes the hosts the items.
                    if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Reached with at most one server and more hosts than servers. The server
                        // text then comes from serverDescName.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Same two-part rule, comparing server groups with hosts.
                case "Server Groups - Hosts":
                    // Example: 0 server groups and 0 hosts gives 0 >= 0, so the empty server group
                    // list becomes the items.
                    if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (DataObject.HostNameTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Host: " + DataObject.HostNameTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Hosts: " + DataObject.HostNameTitle;
                        }
                    }
                    else if (DataObject.ArlHosts.Count > 0)
                    {
                        // Example: 1 server group and 5 hosts fails 1 > 1 and 1 >= 5, so the five
                        // hosts are the items.
                        ItemList = DataObject.ArlHosts;
                        ItemDescList = DataObject.ArlHosts;
                        ItemName = "Hosts";
                        TitlePart1 = "Hosts: ";
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
                // Three-part rule: feature groups against servers, then the winner against host
                // groups.
                case "Servers - Feature Groups - Host Groups":
                    // Example: 0 feature groups and 3 servers fails on 0 > 1 and 0 >= 3, so the
                    // servers are then compared with the host groups.
                    if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0))
                    {
                        // Example: 1 feature group and 2 host groups makes the host groups the
                        // items.
                        if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                        {
                            // Reached with more than one feature group, or with exactly one
                            // feature group, exactly one server and at most one host group.
                            ItemList = DataObject.AppGroupList;
                            ItemDescList = DataObject.AppGroupList;
                            ItemName = "Feature Groups";
                            TitlePart1 = "Feature Groups: ";
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Servers: " + serverDescName;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature group, exactly one server and
                            // at least two host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                            }
                            if (serverDescName.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server: " + serverDescName;
                            }
                            else
                            {
                                TitlePart3 = " - Servers: " + serverDescName;
                            }
                        }
                    }
                    else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 1 feature group, 2 servers and 3 host groups: 1 >= 2 fails,
                        // then 2 > 1 makes the servers the items.
                        ItemList = DataObject.ServerNameList;
                        ItemDescList = DataObject.ServerNameDescList;
                        ItemName = "Servers";
                        TitlePart1 = "Servers: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Example: 0 feature groups, 1 server and 2 host groups: the first test
                        // fails, then 1 > 1 and 1 >= 2 fail, so the host groups are the items.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (DataObject.AppGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature Group: " + DataObject.AppGroupTitle;
                        }
                        else
                        {
                            TitlePart2 = " - Feature Groups: " + DataObject.AppGroupTitle;
                        }
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart3 = " - Servers: " + serverDescName;
                        }
                    }
                    break;
                // Three-part rule: features against server groups, then the winner against host
                // groups.
                case "Server Groups - Features - Host Groups":
                    // Example: 1 feature and 1 server group passes. 1 feature and 0 server groups
                    // fails on the non-zero check.
                    if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                    {
                        // Example: 1 feature and 3 host groups makes the host groups the items,
                        // with features then server groups in the title.
                        if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                        {
                            // Reached with more than one feature, or with exactly one feature, one
                            // server group and at most one host group.
                            ItemList = DataObject.AppNameList;
                            ItemDescList = DataObject.AppNameDescList;
                            ItemName = "Features";
                            TitlePart1 = "Features: ";
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart2 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                            if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                            }
                        }
                        else
                        {
                            // Reached only with exactly one feature, exactly one server group and
                            // at least two host groups.
                            ItemList = DataObject.HostGroupList;
                            ItemDescList = DataObject.HostGroupList;
                            ItemName = "Host Groups";
                            TitlePart1 = "Host Groups: ";
                            if (appDescName.IndexOf(",") == -1)
                            {
                                TitlePart2 = " - Feature: " + appDescName;
                            }
                            else
                            {
                                TitlePart2 = " - Features: " + appDescName;
                            }
                            if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                            {
                                TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                            }
                            else
                            {
                                TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                            }
                        }
                    }
                    else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 0 features, 2 server groups and 4 host groups: the first test
                        // fails, then 2 > 1 makes the server groups the items.
                        ItemList = DataObject.ServerGroupList;
                        ItemDescList = DataObject.ServerGroupList;
                        ItemName = "Server Groups";
                        TitlePart1 = "Server Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.HostGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Host Group: " + DataObject.HostGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Host Groups: " + DataObject.HostGroupTitle;
                        }
                    }
                    else
                    {
                        // Example: 0 features, 1 server group and 3 host groups: the first test
                        // fails, then 1 > 1 and 1 >= 3 fail, so the host groups are the items.
                        ItemList = DataObject.HostGroupList;
                        ItemDescList = DataObject.HostGroupList;
                        ItemName = "Host Groups";
                        TitlePart1 = "Host Groups: ";
                        if (appDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Feature: " + appDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Features: " + appDescName;
                        }
                        if (DataObject.ServerGroupTitle.IndexOf(",") == -1)
                        {
                            TitlePart3 = " - Server Group: " + DataObject.ServerGroupTitle;
                        }
                        else
                        {
                            TitlePart3 = " - Server Groups: " + DataObject.ServerGroupTitle;
                        }
                    }
                    break;
            }
        }
    }
}
