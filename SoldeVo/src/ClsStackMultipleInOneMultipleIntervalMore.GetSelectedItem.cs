/*
 * Decides which of the two or three dimensions named by strName supplies the items by comparing
 * the Count of each dimension's list in DataObject. The outcome goes into the fields ItemList,
 * ItemDescList, ItemName and TitlePart1 to TitlePart3. Two-dimension names settle the choice with
 * one if/else-if. Three-dimension names weigh features or feature groups against servers or server
 * groups, then set the winner against the third. Each dimension that is not the items is named in
 * TitlePart2 or TitlePart3, singular or plural by a comma in its title text. Feature and server
 * text comes from the fields appDescName and serverDescName, the rest from DataObject titles.
 */
namespace SoldeVo;

public partial class ClsStackMultipleInOneMultipleIntervalMore
{
    /// <summary>
    /// Picks which selected dimension becomes the chart items (ItemList, ItemDescList, ItemName)
    /// and builds the title pieces that name the other dimensions. In every pairing, the dimension
    /// named first in the features-first order wins whenever it has more than one entry, or at
    /// least as many entries as the other. So ties go to features or feature groups, then servers
    /// or server groups, ahead of users, hosts and their groups.
    /// </summary>
    private void GetSelectedItem(string strName, DataObject DataObject)
    {
        // An strName that matches no case leaves every item and title field unchanged from its
        // previous value.
        switch (strName)
        {
            // A C# switch on a string tests for exact, case-sensitive equality. A name that
            // differs only in case or spacing matches no case, and neither does a null strName.
            // Each case label names two or three dimensions joined by " - ".
            case "Features - User Groups":
                // Features become the items when more than one is selected, or when there are at
                // least as many features as user groups. Example: 1 feature and 1 user group keeps
                // features as items, because ties favour features.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                {
                    // First branch of the two-way test: features supply the item entries and,
                    // through AppNameDescList, their descriptions. Example: 3 features and 5 user
                    // groups lands here, because 3 > 1 settles the test before the counts are
                    // compared.
                    ItemList = DataObject.AppNameList;
                    ItemDescList = DataObject.AppNameDescList;
                    // Every TitlePart1 value in this method is the item label followed by ": ".
                    // Every TitlePart2 or TitlePart3 value begins with " - ", then a singular or
                    // plural label, then the other dimension's text.
                    ItemName = "Features";
                    TitlePart1 = "Features: ";
                    // A comma in the title text is taken to mean several selections, and the label
                    // is pluralised. Example: "Sales" gives " - User Group: Sales"; "Sales, Ops"
                    // gives " - User Groups: Sales, Ops". A null title throws
                    // NullReferenceException here.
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
                    // Reached only after the feature test failed, which means at most one feature
                    // and strictly fewer features than user groups. Examples: 0 features and 2
                    // user groups, or 1 feature and 3 user groups.
                    ItemList = DataObject.UserGroupList;
                    // Group, user and host entries serve as their own labels, so the same list is
                    // used for both ItemList and ItemDescList. Features and servers use their
                    // separate description lists instead.
                    ItemDescList = DataObject.UserGroupList;
                    // ItemName is the bare plural label and TitlePart1 is the same label with ": "
                    // appended. Every branch of this method sets the pair with matching words.
                    ItemName = "User Groups";
                    TitlePart1 = "User Groups: ";
                    // Feature names in titles come from the appDescName field rather than from a
                    // DataObject title, so that field must be set before this method runs.
                    if (appDescName.IndexOf(",") == -1)
                    {
                        // In this case appDescName is dereferenced only on the user-group branch,
                        // so a null value here throws NullReferenceException only when user groups
                        // win.
                        TitlePart2 = " - Feature: " + appDescName;
                    }
                    else
                    {
                        TitlePart2 = " - Features: " + appDescName;
                    }
                }
                // Two-way cases set only TitlePart1 and TitlePart2. TitlePart3 keeps whatever
                // value it held before this call.
                break;
            // Two-way case for features against host groups. Host-group text comes from
            // DataObject.HostGroupTitle and feature text from appDescName; serverDescName is not
            // read here.
            case "Features - Host Groups":
                // Same rule as features against user groups: features win on more than one entry
                // or on a tie. Example: 0 features and 0 host groups passes here (0 >= 0), so
                // features become the items with an empty list.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                {
                    // Example: 1 feature and 1 host group passes the tie test and shows features,
                    // with the host group named in TitlePart2. With 1 feature and 2 host groups
                    // both parts fail, and the choice moves on to host groups.
                    ItemList = DataObject.AppNameList;
                    ItemDescList = DataObject.AppNameDescList;
                    ItemName = "Features";
                    TitlePart1 = "Features: ";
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
                    // Host groups become the items only when there is at most one feature and the
                    // host groups outnumber the features. ItemList and ItemDescList then refer to
                    // the one HostGroupList.
                    ItemList = DataObject.HostGroupList;
                    ItemDescList = DataObject.HostGroupList;
                    ItemName = "Host Groups";
                    TitlePart1 = "Host Groups: ";
                    // Example: appDescName "Reports" gives " - Feature: Reports", while "Reports,
                    // Billing" gives " - Features: Reports, Billing".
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
            // The label names servers first, but the test looks at features first, so features
            // keep ties. Server text comes from the serverDescName field and feature text from
            // appDescName; no DataObject title is read in this case.
            case "Servers - Features":
                // Features win on more than one entry or on a count at least equal to the servers.
                // Example: 1 feature against 1 server keeps features as items.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerNameList.Count)
                {
                    // Example: 2 features and 4 servers gives features as items, because 2 > 1
                    // decides on its own. The four servers are then named in TitlePart2, as " -
                    // Servers: " when serverDescName holds a comma.
                    ItemList = DataObject.AppNameList;
                    ItemDescList = DataObject.AppNameDescList;
                    ItemName = "Features";
                    TitlePart1 = "Features: ";
                    // Server names in titles come from the serverDescName field, unlike server
                    // groups, which use DataObject.ServerGroupTitle.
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
                    // Servers, like features, carry a separate description list,
                    // ServerNameDescList, rather than reusing the name list. Example: 1 feature
                    // and 2 servers reaches this branch, since 1 > 1 and 1 >= 2 both fail.
                    ItemList = DataObject.ServerNameList;
                    ItemDescList = DataObject.ServerNameDescList;
                    ItemName = "Servers";
                    // The title's second part names the features, singular or plural, depending on
                    // whether appDescName contains a comma.
                    TitlePart1 = "Servers: ";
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
            // Two-way case for features against server groups; server-group text comes from
            // DataObject.ServerGroupTitle. Example: 0 features and 0 server groups picks features
            // with an empty list, because 0 >= 0 holds.
            case "Server Groups - Features":
                // Features against server groups: more than one feature, or a tie, keeps features
                // as items.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count)
                {
                    ItemList = DataObject.AppNameList;
                    ItemDescList = DataObject.AppNameDescList;
                    ItemName = "Features";
                    TitlePart1 = "Features: ";
                    // A null ServerGroupTitle throws NullReferenceException here, but only on the
                    // features branch. The server-group branch reads appDescName instead.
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
                    // Example: 1 feature and 2 server groups reaches this branch. Server groups,
                    // unlike servers, have no separate description list, so ServerGroupList fills
                    // both item fields.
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
                }
                break;
            // Three-way case with four outcomes: features (won both stages), user groups (features
            // beat servers, then lost), servers (features lost, and servers matched or beat user
            // groups) and user groups again (both lost). Every branch sets TitlePart1, TitlePart2
            // and TitlePart3, so none of them keeps an earlier value.
            case "Servers - Features - User Groups":
                // First stage of the three-way choice: features against servers. The non-zero
                // checks stop an empty server list from letting a single feature win by default.
                // Example: 1 feature and 0 servers gives false here, so the choice moves on to
                // servers against user groups.
                if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                {
                    // Second stage: features, having beaten servers, are weighed against user
                    // groups. Example: 1 feature, 1 server and 3 user groups reaches this test and
                    // fails it (1 < 3). User groups then become the items, and the title names the
                    // feature and the server.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Example: 1 feature, 1 server and 1 user group pass stage one (1 >= 1,
                        // both non-zero) and stage two (1 >= 1). Features become the items, with
                        // the server in TitlePart2 and the user group in TitlePart3.
                        ItemList = DataObject.AppNameList;
                        ItemDescList = DataObject.AppNameDescList;
                        ItemName = "Features";
                        TitlePart1 = "Features: ";
                        // Throughout this case, TitlePart2 and TitlePart3 name the two non-item
                        // dimensions in the order features, servers, user groups, leaving out
                        // whichever is the items.
                        if (serverDescName.IndexOf(",") == -1)
                        {
                            TitlePart2 = " - Server: " + serverDescName;
                        }
                        else
                        {
                            TitlePart2 = " - Servers: " + serverDescName;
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
                        // Features beat servers but lost to user groups, so user groups are the
                        // items. The title then lists features first and servers second.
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
                    // Servers win here when features lost stage one and servers have more than one
                    // entry or at least as many as the user groups. Example: 1 feature, 2 servers
                    // and 5 user groups arrive through 2 > 1, even though user groups outnumber
                    // servers.
                    ItemList = DataObject.ServerNameList;
                    ItemDescList = DataObject.ServerNameDescList;
                    ItemName = "Servers";
                    TitlePart1 = "Servers: ";
                    // A feature count of 0 always fails stage one, because both of its parts need
                    // features. With no features, this case yields servers or user groups only,
                    // yet TitlePart2 still names features from appDescName.
                    if (appDescName.IndexOf(",") == -1)
                    {
                        TitlePart2 = " - Feature: " + appDescName;
                    }
                    else
                    {
                        TitlePart2 = " - Features: " + appDescName;
                    }

                    // User-group naming uses DataObject.UserGroupTitle, and its comma decides
                    // between singular and plural.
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
                    // Last leaf: features lost stage one, and servers have at most one entry and
                    // fewer than the user groups. Example: 1 feature, 0 servers and 1 user group
                    // fail stage one on the zero server count, then 0 >= 1 fails, so user groups
                    // are the items.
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
            // Same four-outcome tree as the user-group case, with host groups counted from
            // HostGroupList and named from DataObject.HostGroupTitle. Title order throughout is
            // features, servers, host groups, leaving out the item dimension.
            case "Servers - Features - Host Groups":
                // Same three-stage choice as the user-group case, with host groups as the third
                // dimension. Example: 2 features always wins the first two stages, whatever the
                // other counts.
                if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                {
                    // Features, having beaten servers, are weighed against host groups. A tie
                    // keeps features.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 1 feature, 1 server and 0 host groups pass stage one, then
                        // stage two (1 >= 0). Features become the items, and TitlePart3 names the
                        // host groups from HostGroupTitle.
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
                        // Host groups are the items here. The title names the features, then the
                        // servers.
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
                }
                else if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                {
                    // Example: 0 features, 0 servers and 0 host groups fail stage one on the zero
                    // feature count, then 0 >= 0 passes, so servers become the items with an empty
                    // list.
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
                    // Example: 0 features, 1 server and 2 host groups fail stage one, then 1 > 1
                    // and 1 >= 2 both fail. Host groups are the items, named alongside features
                    // and then servers.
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
            // Two-way case for feature groups, read from AppGroupList and named from
            // DataObject.AppGroupTitle. Neither appDescName nor serverDescName is read in this
            // case.
            case "Feature Groups - User Groups":
                // Feature groups win on more than one entry. Otherwise the feature-group count is
                // compared with the user-group count. Example: 1 feature group and 2 user groups
                // picks user groups (1 >= 2 is false).
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                {
                    // Feature groups fill both ItemList and ItemDescList from AppGroupList; unlike
                    // features, they have no separate description list. Example: 2 feature groups
                    // and 9 user groups picks feature groups through 2 > 1.
                    ItemList = DataObject.AppGroupList;
                    ItemDescList = DataObject.AppGroupList;
                    ItemName = "Feature Groups";
                    TitlePart1 = "Feature Groups: ";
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
                    // Example: 0 feature groups and 1 user group reaches here, since 0 >= 1 fails.
                    // TitlePart2 then names the feature groups from AppGroupTitle.
                    ItemList = DataObject.UserGroupList;
                    ItemDescList = DataObject.UserGroupList;
                    ItemName = "User Groups";
                    TitlePart1 = "User Groups: ";
                    // Feature-group naming uses DataObject.AppGroupTitle, pluralised when it
                    // contains a comma.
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
            // Two-way case whose text comes only from DataObject titles, AppGroupTitle and
            // HostGroupTitle. With no feature groups selected, feature groups still win when host
            // groups are empty too (0 >= 0).
            case "Feature Groups - Host Groups":
                // Feature groups win on more than one entry. Otherwise the feature-group count is
                // compared with the host-group count.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                {
                    // Example: 1 feature group and 1 host group tie and show feature groups. If
                    // HostGroupTitle holds no comma, TitlePart2 is " - Host Group: " followed by
                    // that text.
                    ItemList = DataObject.AppGroupList;
                    ItemDescList = DataObject.AppGroupList;
                    ItemName = "Feature Groups";
                    TitlePart1 = "Feature Groups: ";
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
                    // Example: 1 feature group and 4 host groups fail both 1 > 1 and 1 >= 4, so
                    // host groups become the items and the feature group is named in TitlePart2.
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
            // The label names servers first, but feature groups are tested first and keep ties.
            // Server text comes from the serverDescName field, feature-group text from
            // DataObject.AppGroupTitle.
            case "Servers - Feature Groups":
                // Feature groups win on more than one entry. Otherwise the feature-group count is
                // compared with the server count.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count)
                {
                    // Example: 1 feature group and 1 server tie, so feature groups are the items.
                    // TitlePart2 reads " - Server: " or " - Servers: " depending on whether
                    // serverDescName holds a comma.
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
                }
                else if (DataObject.ServerNameList.Count > 0)
                {
                    // Example: 0 feature groups and 3 servers reach here. Servers take
                    // ServerNameDescList for ItemDescList, so the two item fields refer to
                    // different lists in this branch.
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
                }
                break;
            // Two-way case that reads only DataObject titles, AppGroupTitle and ServerGroupTitle.
            // Feature groups are tested first and keep ties.
            case "Server Groups - Feature Groups":
                // Feature groups win on more than one entry. Otherwise the feature-group count is
                // compared with the server-group count.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count)
                {
                    // Example: 1 feature group and 1 server group tie, so feature groups are the
                    // items and the server group is named in TitlePart2 from ServerGroupTitle.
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
                }
                else if (DataObject.ServerGroupList.Count > 0)
                {
                    // Example: 0 feature groups and 2 server groups fail both 0 > 1 and 0 >= 2, so
                    // server groups are the items, with ServerGroupList in both item fields.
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
            // Three-way case built only from group lists and DataObject titles; appDescName and
            // serverDescName are not read. Title order is feature groups, server groups, user
            // groups, leaving out the item dimension.
            case "Server Groups - Feature Groups - User Groups":
                // Feature groups against server groups. Winning needs either more than one feature
                // group, or a count at least equal with both lists non-empty. Example: 1 feature
                // group and 0 server groups fails this and falls through.
                if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                {
                    // Feature groups, having beaten server groups, are weighed against user
                    // groups. A tie keeps feature groups.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.UserGroupList.Count)
                    {
                        // Two or more feature groups always reach this leaf, whatever the other
                        // counts, because the count > 1 passes both stages. With exactly 1 feature
                        // group, this leaf needs exactly 1 server group and at most 1 user group.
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
                        // User groups are the items. The title names feature groups, then server
                        // groups.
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
                }
                else if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                {
                    // Example: 1 feature group, 2 server groups and 3 user groups fail stage one
                    // (1 >= 2 is false), then 2 > 1 passes, so server groups are the items.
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
                    // Example: 0 feature groups, 1 server group and 2 user groups fail stage one
                    // on the zero count, then 1 > 1 and 1 >= 2 both fail, so user groups are the
                    // items.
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
            // Same three-way tree with host groups as the third dimension, counted from
            // HostGroupList and named from DataObject.HostGroupTitle. All title text in this case
            // comes from DataObject.
            case "Server Groups - Feature Groups - Host Groups":
                // Same three-stage choice with host groups as the third dimension.
                if (DataObject.AppGroupList.Count > 1 || (DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0))
                {
                    // A tie between feature groups and host groups keeps feature groups as the
                    // items.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 1 feature group, 1 server group and 1 host group pass both
                        // stages on ties and show feature groups, with server groups in TitlePart2
                        // and host groups in TitlePart3.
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
                        // Example: 1 feature group, 1 server group and 3 host groups pass stage
                        // one but fail stage two (1 >= 3 is false). Host groups are the items,
                        // named alongside feature groups and then server groups.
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
                    // Example: 1 feature group, 0 server groups and 0 host groups fail stage one
                    // because the server-group count is zero. Then 0 >= 0 passes, so server groups
                    // become the items with an empty list.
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
                    // Example: 0 feature groups, 0 server groups and 2 host groups fail stage one,
                    // then 0 > 1 and 0 >= 2 both fail, so host groups are the items.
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
            // Two-way case without features: servers are tested first and keep ties. Server text
            // comes from serverDescName and user-group text from DataObject.UserGroupTitle.
            case "Servers - User Groups":
                // Servers win over user groups on more than one entry or on a tie. Example: 0
                // servers and 0 user groups still picks servers.
                if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.UserGroupList.Count)
                {
                    // Example: 1 server and 1 user group tie, so servers are the items, with
                    // ServerNameDescList as descriptions and the user group named in TitlePart2.
                    ItemList = DataObject.ServerNameList;
                    ItemDescList = DataObject.ServerNameDescList;
                    ItemName = "Servers";
                    TitlePart1 = "Servers: ";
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
                    // Example: 1 server and 2 user groups fail both 1 > 1 and 1 >= 2, so user
                    // groups are the items and serverDescName names the server in TitlePart2. A
                    // null serverDescName throws NullReferenceException at that comma check.
                    ItemList = DataObject.UserGroupList;
                    ItemDescList = DataObject.UserGroupList;
                    ItemName = "User Groups";
                    TitlePart1 = "User Groups: ";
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
            // Two-way case for servers against host groups, with server text from serverDescName
            // and host-group text from DataObject.HostGroupTitle. Servers are tested first and
            // keep ties.
            case "Servers - Host Groups":
                // Servers win over host groups on more than one entry or on a tie.
                if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.HostGroupList.Count)
                {
                    // Example: 3 servers and 10 host groups picks servers through 3 > 1 alone,
                    // without comparing the two counts.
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
                    // Example: 0 servers and 1 host group reach here. Host groups fill both item
                    // fields from HostGroupList.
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
            // Two-way case that reads only DataObject titles, ServerGroupTitle and UserGroupTitle.
            // Server groups are tested first and keep ties.
            case "Server Groups - User Groups":
                // Server groups win over user groups on more than one entry or on a tie.
                if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.UserGroupList.Count)
                {
                    // Example: 0 server groups and 0 user groups picks server groups with an empty
                    // list, because 0 >= 0 holds.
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
                    // Example: 1 server group and 2 user groups reach here. TitlePart2 then names
                    // the server group with " - Server Group: ", unless ServerGroupTitle holds a
                    // comma.
                    ItemList = DataObject.UserGroupList;
                    ItemDescList = DataObject.UserGroupList;
                    ItemName = "User Groups";
                    TitlePart1 = "User Groups: ";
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
            // Two-way case whose text comes only from ServerGroupTitle and HostGroupTitle. Server
            // groups are tested first and keep ties.
            case "Server Groups - Host Groups":
                // Server groups win over host groups on more than one entry or on a tie.
                if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.HostGroupList.Count)
                {
                    // Example: 2 server groups and 2 host groups pass on 2 > 1 before the counts
                    // are compared, so server groups are the items.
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
                    // Example: 1 server group and 3 host groups reach here, and host groups fill
                    // both item fields from HostGroupList.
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
            // Two-way case for features against individual users. Example: 0 features and 0 users
            // picks features with an empty list, because 0 >= 0 holds.
            case "Features - Users":
                // Users are counted from ArlUsers, while their title text comes from
                // DataObject.UserNameTitle. Features win on more than one entry or on a tie.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                {
                    // Example: 1 feature and 1 user tie, so features are the items. If
                    // UserNameTitle has no comma, TitlePart2 is " - User: " followed by that text.
                    ItemList = DataObject.AppNameList;
                    ItemDescList = DataObject.AppNameDescList;
                    ItemName = "Features";
                    TitlePart1 = "Features: ";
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
                    // Example: 0 features and 4 users fail both 0 > 1 and 0 >= 4, so the entries
                    // in ArlUsers become the items and appDescName names the features in
                    // TitlePart2.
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
                }
                break;
            // Three-way tree with users as the third dimension: users are counted from ArlUsers
            // and named from DataObject.UserNameTitle, servers from serverDescName and features
            // from appDescName. Title order is features, servers, users, leaving out the item
            // dimension.
            case "Servers - Features - Users":
                // Features against servers first. The non-zero checks keep an empty list from
                // deciding a tie.
                if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                {
                    // Features, having beaten servers, are weighed against the user count in
                    // ArlUsers.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 2 features with any server and user counts land here, since 2 >
                        // 1 passes both stages.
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
                        // Example: 1 feature, 1 server and 2 users pass stage one (1 >= 1, both
                        // non-zero) but fail stage two (1 >= 2 is false), so users are the items.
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
                    // Example: 0 features, 2 servers and 3 users fail stage one on the zero
                    // feature count, then 2 > 1 passes, so servers are the items.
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
                    // Example: 0 features, 0 servers and 1 user fail stage one, then 0 > 1 and 0
                    // >= 1 both fail, so the single user becomes the item.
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
            // Three-way tree with mixed text sources: features use appDescName, server groups
            // DataObject.ServerGroupTitle and users DataObject.UserNameTitle; serverDescName is
            // not read. Title order is features, server groups, users, leaving out the item
            // dimension.
            case "Server Groups - Features - Users":
                // && binds tighter than ||, so this reads the same as the parenthesised form in
                // the "Servers - Features - ..." cases. Features win when there is more than one
                // of them, or when there are at least as many features as server groups and
                // neither list is empty. Example: 1 feature and 0 server groups fails both parts
                // and falls through to the server-group test.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0)
                {
                    // Features, having beaten server groups, are weighed against users. A tie
                    // keeps features.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 1 feature, 1 server group and 0 users pass stage one on the
                        // non-zero tie and stage two (1 >= 0), so features are the items.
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
                        // Example: 1 feature, 1 server group and 3 users pass stage one but fail
                        // stage two (1 >= 3 is false), so users are the items.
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
                    // Example: 0 features, 1 server group and 1 user fail stage one on the zero
                    // feature count. Then 1 >= 1 passes, so server groups are the items; a tie
                    // between server groups and users goes to server groups.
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
                    // Example: 1 feature, 0 server groups and 2 users fail stage one on the zero
                    // server-group count, then 0 >= 2 fails, so users are the items.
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
            // Two-way case for feature groups against users, whose text comes only from
            // AppGroupTitle and UserNameTitle. Feature groups are tested first and keep ties.
            case "Feature Groups - Users":
                // Feature groups win on more than one entry. Otherwise the feature-group count is
                // compared with the user count.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                {
                    // Example: 1 feature group and 1 user tie, so feature groups are the items,
                    // with the user named in TitlePart2.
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
                    // Example: 0 feature groups and 2 users reach here, and ArlUsers fills both
                    // item fields.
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
            // Three-way tree with feature groups, servers and users. Text comes from
            // DataObject.AppGroupTitle, the serverDescName field and DataObject.UserNameTitle;
            // appDescName is not read. Title order is feature groups, servers, users, leaving out
            // the item dimension.
            case "Servers - Feature Groups - Users":
                // Unparenthesised, but && binds first: feature groups win on more than one entry,
                // or on a count at least equal to the servers with both lists non-empty.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0)
                {
                    // Feature groups, having beaten servers, are weighed against users.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        // Example: 1 feature group, 1 server and 1 user pass both stages on ties,
                        // so feature groups are the items.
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
                        // Example: 1 feature group, 1 server and 5 users pass stage one but fail
                        // stage two (1 >= 5 is false), so users are the items.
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
                    // Example: 1 feature group, 3 servers and 0 users fail stage one (1 >= 3 is
                    // false), then 3 > 1 passes. Servers are the items, with ServerNameDescList as
                    // descriptions.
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
                    // Example: 0 feature groups, 1 server and 2 users fail stage one, then 1 > 1
                    // and 1 >= 2 both fail, so users are the items.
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
            // Three-way tree that reads only DataObject titles: AppGroupTitle, ServerGroupTitle
            // and UserNameTitle. Title order is feature groups, server groups, users, leaving out
            // the item dimension.
            case "Server Groups - Feature Groups - Users":
                // Unparenthesised, but && binds first: feature groups against server groups, with
                // both lists required to be non-empty for a tie.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0)
                {
                    // Feature groups, having beaten server groups, are weighed against users.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlUsers.Count)
                    {
                        // With exactly one feature group, this leaf needs exactly one server group
                        // and at most one user. With two or more feature groups it is always
                        // taken.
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
                        // Example: 1 feature group, 1 server group and 2 users pass stage one but
                        // fail stage two, so users are the items.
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
                    // Example: 0 feature groups, 2 server groups and 7 users fail stage one on the
                    // zero count, then 2 > 1 passes. Server groups are the items, although users
                    // outnumber them.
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
                    // Example: 1 feature group, 0 server groups and 1 user fail stage one on the
                    // zero server-group count, then 0 >= 1 fails, so the user is the item.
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
            // Two-way case for servers against users, with server text from serverDescName and
            // user text from DataObject.UserNameTitle. Servers are tested first and keep ties.
            case "Servers - Users":
                // Servers win over users on more than one entry or on a tie.
                if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlUsers.Count)
                {
                    // Example: 1 server and 0 users satisfy 1 >= 0, so servers are the items, with
                    // ServerNameDescList as descriptions.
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
                    // Example: 1 server and 2 users reach here, and TitlePart2 names the server
                    // from serverDescName. A null serverDescName throws NullReferenceException at
                    // the comma check.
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
            // Two-way case for server groups against users, whose text comes only from
            // ServerGroupTitle and UserNameTitle. Server groups are tested first and keep ties.
            case "Server Groups - Users":
                // Server groups win over users on more than one entry or on a tie.
                if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlUsers.Count)
                {
                    // Example: 2 server groups and 5 users picks server groups through 2 > 1.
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
                    // Example: 0 server groups and 1 user fail 0 >= 1, so ArlUsers fills both item
                    // fields.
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
            // Two-way case for features against individual hosts. Features are tested first and
            // keep ties, and appDescName is read only when hosts win.
            case "Features - Hosts":
                // Hosts are counted from ArlHosts, while their title text comes from
                // DataObject.HostNameTitle. Features win on more than one entry or on a tie.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                {
                    // Example: 1 feature and 1 host tie, so features are the items. If
                    // HostNameTitle holds no comma, TitlePart2 is " - Host: " followed by that
                    // text.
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
                    // Example: 1 feature and 2 hosts reach here. ArlHosts fills both item fields,
                    // and appDescName names the feature in TitlePart2.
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
            // Three-way tree with hosts as the third dimension: hosts are counted from ArlHosts
            // and named from DataObject.HostNameTitle, while features and servers are named from
            // appDescName and serverDescName. Title order is features, servers, hosts, leaving out
            // the item dimension.
            case "Servers - Features - Hosts":
                // Features against servers first, with both lists required to be non-empty for a
                // tie.
                if (DataObject.AppNameList.Count > 1 || (DataObject.AppNameList.Count >= DataObject.ServerNameList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerNameList.Count != 0))
                {
                    // Features, having beaten servers, are weighed against hosts.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 1 feature, 1 server and 1 host pass both stages on ties, so
                        // features are the items.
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
                        // Example: 1 feature, 1 server and 4 hosts pass stage one but fail stage
                        // two (1 >= 4 is false), so hosts are the items.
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
                    // Example: 1 feature, 2 servers and 2 hosts fail stage one (1 >= 2 is false),
                    // then 2 > 1 passes, so servers are the items.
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
                    // Example: 0 features, 1 server and 3 hosts fail stage one on the zero feature
                    // count, then 1 > 1 and 1 >= 3 both fail, so hosts are the items.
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
            // Three-way tree with features, server groups and hosts, whose text comes from
            // appDescName, DataObject.ServerGroupTitle and DataObject.HostNameTitle. Title order
            // is features, server groups, hosts, leaving out the item dimension.
            case "Server Groups - Features - Hosts":
                // Unparenthesised, but && binds first: features against server groups, with both
                // lists required to be non-empty for a tie.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0)
                {
                    // Features, having beaten server groups, are weighed against hosts.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 3 features land here whatever the other counts, since 3 > 1
                        // passes both stages.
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
                        // Example: 1 feature, 1 server group and 2 hosts pass stage one but fail
                        // stage two, so hosts are the items.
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
                    // Example: 0 features, 0 server groups and 0 hosts fail stage one, then 0 >= 0
                    // passes, so server groups are the items with an empty list.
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
                    // Example: 1 feature, 0 server groups and 1 host fail stage one on the zero
                    // server-group count, then 0 >= 1 fails, so the host is the item.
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
            // Two-way case for feature groups against hosts, whose text comes only from
            // AppGroupTitle and HostNameTitle. Feature groups are tested first and keep ties.
            case "Feature Groups - Hosts":
                // Feature groups win on more than one entry. Otherwise the feature-group count is
                // compared with the host count.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                {
                    // Example: 0 feature groups and 0 hosts picks feature groups with an empty
                    // list, because 0 >= 0 holds.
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
                    // Example: 1 feature group and 3 hosts reach here, and ArlHosts fills both
                    // item fields.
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
            // Three-way tree with feature groups, servers and hosts, whose text comes from
            // DataObject.AppGroupTitle, serverDescName and DataObject.HostNameTitle. Title order
            // is feature groups, servers, hosts, leaving out the item dimension.
            case "Servers - Feature Groups - Hosts":
                // Unparenthesised, but && binds first: feature groups against servers, with both
                // lists required to be non-empty for a tie.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0)
                {
                    // Feature groups, having beaten servers, are weighed against hosts.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 1 feature group, 1 server and 0 hosts pass stage one on the
                        // non-zero tie and stage two (1 >= 0), so feature groups are the items.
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
                        // Example: 1 feature group, 1 server and 2 hosts pass stage one but fail
                        // stage two, so hosts are the items.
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
                    // Example: 0 feature groups, 1 server and 1 host fail stage one, then 1 >= 1
                    // passes. Servers are the items; a tie between servers and hosts goes to
                    // servers.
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
                    // Example: 0 feature groups, 0 servers and 1 host fail stage one, then 0 >= 1
                    // fails, so the host is the item.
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
            // Three-way tree that reads only DataObject titles: AppGroupTitle, ServerGroupTitle
            // and HostNameTitle. Title order is feature groups, server groups, hosts, leaving out
            // the item dimension.
            case "Server Groups - Feature Groups - Hosts":
                // Unparenthesised, but && binds first: feature groups against server groups, with
                // both lists required to be non-empty for a tie.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerGroupList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerGroupList.Count != 0)
                {
                    // Feature groups, having beaten server groups, are weighed against hosts.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ArlHosts.Count)
                    {
                        // Example: 2 feature groups, 5 server groups and 9 hosts land here, since
                        // 2 > 1 passes both stages regardless of the larger counts.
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
                        // Example: 1 feature group, 1 server group and 2 hosts pass stage one but
                        // fail stage two, so hosts are the items.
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
                    // Example: 1 feature group, 2 server groups and 1 host fail stage one (1 >= 2
                    // is false), then 2 > 1 passes, so server groups are the items.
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
                    // Example: 0 feature groups, 1 server group and 2 hosts fail stage one, then 1
                    // > 1 and 1 >= 2 both fail, so hosts are the items.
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
            // Two-way case for servers against hosts, with server text from serverDescName and
            // host text from DataObject.HostNameTitle. Servers are tested first and keep ties.
            case "Servers - Hosts":
                // Servers win over hosts on more than one entry or on a tie.
                if (DataObject.ServerNameList.Count > 1 || DataObject.ServerNameList.Count >= DataObject.ArlHosts.Count)
                {
                    // Example: 1 server and 1 host tie, so servers are the items, with
                    // ServerNameDescList as descriptions.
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
                    // Example: 0 servers and 2 hosts reach here, and serverDescName still supplies
                    // TitlePart2 even though no server is counted.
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
            // Two-way case for server groups against hosts, whose text comes only from
            // ServerGroupTitle and HostNameTitle. Server groups are tested first and keep ties.
            case "Server Groups - Hosts":
                // Server groups win over hosts on more than one entry or on a tie.
                if (DataObject.ServerGroupList.Count > 1 || DataObject.ServerGroupList.Count >= DataObject.ArlHosts.Count)
                {
                    // Example: 1 server group and 0 hosts satisfy 1 >= 0, so server groups are the
                    // items.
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
                    // Example: 1 server group and 2 hosts reach here, and ArlHosts fills both item
                    // fields.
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
            // Three-way tree with feature groups, servers and host groups, whose text comes from
            // DataObject.AppGroupTitle, serverDescName and DataObject.HostGroupTitle. Title order
            // is feature groups, servers, host groups, leaving out the item dimension.
            case "Servers - Feature Groups - Host Groups":
                // Unparenthesised, but && binds first: feature groups against servers, with both
                // lists required to be non-empty for a tie.
                if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.ServerNameList.Count && DataObject.AppGroupList.Count != 0 && DataObject.ServerNameList.Count != 0)
                {
                    // Feature groups, having beaten servers, are weighed against host groups.
                    if (DataObject.AppGroupList.Count > 1 || DataObject.AppGroupList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 1 feature group, 1 server and 1 host group pass both stages on
                        // ties, so feature groups are the items.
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
                        // Example: 1 feature group, 1 server and 2 host groups pass stage one but
                        // fail stage two, so host groups are the items.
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
                    // Example: 1 feature group, 0 servers and 0 host groups fail stage one on the
                    // zero server count, then 0 >= 0 passes, so servers are the items with an
                    // empty list.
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
                    // Example: 0 feature groups, 1 server and 2 host groups fail stage one, then 1
                    // > 1 and 1 >= 2 both fail, so host groups are the items.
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
            // Three-way tree with features, server groups and host groups, whose text comes from
            // appDescName, DataObject.ServerGroupTitle and DataObject.HostGroupTitle;
            // serverDescName is not read. Title order is features, server groups, host groups,
            // leaving out the item dimension.
            case "Server Groups - Features - Host Groups":
                // Unparenthesised, but && binds first: features against server groups, with both
                // lists required to be non-empty for a tie.
                if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.ServerGroupList.Count && DataObject.AppNameList.Count != 0 && DataObject.ServerGroupList.Count != 0)
                {
                    // Features, having beaten server groups, are weighed against host groups.
                    if (DataObject.AppNameList.Count > 1 || DataObject.AppNameList.Count >= DataObject.HostGroupList.Count)
                    {
                        // Example: 1 feature, 1 server group and 0 host groups pass stage one on
                        // the non-zero tie and stage two (1 >= 0), so features are the items.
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
                        // Example: 1 feature, 1 server group and 3 host groups pass stage one but
                        // fail stage two, so host groups are the items.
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
                    // Example: 0 features, 2 server groups and 2 host groups fail stage one on the
                    // zero feature count, then 2 > 1 passes, so server groups are the items.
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
                    // Example: 0 features, 0 server groups and 1 host group fail stage one, then 0
                    // >= 1 fails, so the host group is the item.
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
