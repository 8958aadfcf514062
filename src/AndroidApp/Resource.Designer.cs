#pragma warning disable 1591

namespace Galratec.AndroidApp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::FacebookMonoDroid.Resource.String.library_name = global::Galratec.AndroidApp.Resource.String.library_name;
            global::Gcm.Client.Resource.String.library_name = global::Galratec.AndroidApp.Resource.String.library_name;
            global::Mindscape.Raygun4Net.Xamarin.Android.Resource.String.library_name = global::Galratec.AndroidApp.Resource.String.library_name;
        }
        
        public partial class Animation {
            
            // aapt resource value: 0x7f040000
            public const int abc_fade_in = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int abc_fade_out = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int abc_slide_in_bottom = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int abc_slide_in_top = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int abc_slide_out_bottom = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int abc_slide_out_top = 2130968581;
            
            // aapt resource value: 0x7f040006
            public const int bottom_down = 2130968582;
            
            // aapt resource value: 0x7f040007
            public const int bottom_down_fast = 2130968583;
            
            // aapt resource value: 0x7f040008
            public const int bottom_up = 2130968584;
            
            // aapt resource value: 0x7f040009
            public const int bottom_up_fast = 2130968585;
            
            // aapt resource value: 0x7f04000a
            public const int down_and_out = 2130968586;
            
            // aapt resource value: 0x7f04000b
            public const int fade_in = 2130968587;
            
            // aapt resource value: 0x7f04000c
            public const int fade_out = 2130968588;
            
            // aapt resource value: 0x7f04000d
            public const int left_and_out = 2130968589;
            
            // aapt resource value: 0x7f04000e
            public const int left_side_entrance = 2130968590;
            
            // aapt resource value: 0x7f04000f
            public const int right_and_out = 2130968591;
            
            // aapt resource value: 0x7f040010
            public const int right_side_entrance = 2130968592;
            
            // aapt resource value: 0x7f040011
            public const int scale_unvote = 2130968593;
            
            // aapt resource value: 0x7f040012
            public const int scale_upvote = 2130968594;
            
            // aapt resource value: 0x7f040013
            public const int scale_upvote_onboarding = 2130968595;
            
            // aapt resource value: 0x7f040014
            public const int top_down = 2130968596;
            
            // aapt resource value: 0x7f040015
            public const int up_and_out = 2130968597;
            
            // aapt resource value: 0x7f040016
            public const int pull_in_right = 2130968598;
            
            // aapt resource value: 0x7f040017
            public const int push_out_left = 2130968599;
            
            // aapt resource value: 0x7f040018
            public const int hold = 2130968600;
            
            // aapt resource value: 0x7f040019
            public const int push_out_right = 2130968601;
            
            // aapt resource value: 0x7f04001a
            public const int vote_up_anim = 2130968602;
            
            // aapt resource value: 0x7f04001b
            public const int vote_down_anim = 2130968603;
            
            // aapt resource value: 0x7f04001c
            public const int alpha_flash = 2130968604;
            
            // aapt resource value: 0x7f04001d
            public const int animation_fade_out = 2130968605;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public partial class Attribute {
            
            // aapt resource value: 0x7f0100a9
            public const int GroupItemTemplate = 2130772137;
            
            // aapt resource value: 0x7f0100a5
            public const int MvxBind = 2130772133;
            
            // aapt resource value: 0x7f0100a8
            public const int MvxDropDownItemTemplate = 2130772136;
            
            // aapt resource value: 0x7f0100a7
            public const int MvxItemTemplate = 2130772135;
            
            // aapt resource value: 0x7f0100a6
            public const int MvxLang = 2130772134;
            
            // aapt resource value: 0x7f0100aa
            public const int MvxSource = 2130772138;
            
            // aapt resource value: 0x7f010014
            public const int actionBarDivider = 2130771988;
            
            // aapt resource value: 0x7f010015
            public const int actionBarItemBackground = 2130771989;
            
            // aapt resource value: 0x7f010013
            public const int actionBarSize = 2130771987;
            
            // aapt resource value: 0x7f010011
            public const int actionBarSplitStyle = 2130771985;
            
            // aapt resource value: 0x7f010010
            public const int actionBarStyle = 2130771984;
            
            // aapt resource value: 0x7f01000d
            public const int actionBarTabBarStyle = 2130771981;
            
            // aapt resource value: 0x7f01000c
            public const int actionBarTabStyle = 2130771980;
            
            // aapt resource value: 0x7f01000e
            public const int actionBarTabTextStyle = 2130771982;
            
            // aapt resource value: 0x7f010012
            public const int actionBarWidgetTheme = 2130771986;
            
            // aapt resource value: 0x7f01001b
            public const int actionButtonStyle = 2130771995;
            
            // aapt resource value: 0x7f01004c
            public const int actionDropDownStyle = 2130772044;
            
            // aapt resource value: 0x7f010053
            public const int actionLayout = 2130772051;
            
            // aapt resource value: 0x7f010016
            public const int actionMenuTextAppearance = 2130771990;
            
            // aapt resource value: 0x7f010017
            public const int actionMenuTextColor = 2130771991;
            
            // aapt resource value: 0x7f010041
            public const int actionModeBackground = 2130772033;
            
            // aapt resource value: 0x7f010040
            public const int actionModeCloseButtonStyle = 2130772032;
            
            // aapt resource value: 0x7f010043
            public const int actionModeCloseDrawable = 2130772035;
            
            // aapt resource value: 0x7f010045
            public const int actionModeCopyDrawable = 2130772037;
            
            // aapt resource value: 0x7f010044
            public const int actionModeCutDrawable = 2130772036;
            
            // aapt resource value: 0x7f010049
            public const int actionModeFindDrawable = 2130772041;
            
            // aapt resource value: 0x7f010046
            public const int actionModePasteDrawable = 2130772038;
            
            // aapt resource value: 0x7f01004b
            public const int actionModePopupWindowStyle = 2130772043;
            
            // aapt resource value: 0x7f010047
            public const int actionModeSelectAllDrawable = 2130772039;
            
            // aapt resource value: 0x7f010048
            public const int actionModeShareDrawable = 2130772040;
            
            // aapt resource value: 0x7f010042
            public const int actionModeSplitBackground = 2130772034;
            
            // aapt resource value: 0x7f01003f
            public const int actionModeStyle = 2130772031;
            
            // aapt resource value: 0x7f01004a
            public const int actionModeWebSearchDrawable = 2130772042;
            
            // aapt resource value: 0x7f01000f
            public const int actionOverflowButtonStyle = 2130771983;
            
            // aapt resource value: 0x7f010055
            public const int actionProviderClass = 2130772053;
            
            // aapt resource value: 0x7f010054
            public const int actionViewClass = 2130772052;
            
            // aapt resource value: 0x7f010071
            public const int activityChooserViewStyle = 2130772081;
            
            // aapt resource value: 0x7f010073
            public const int adSize = 2130772083;
            
            // aapt resource value: 0x7f010074
            public const int adSizes = 2130772084;
            
            // aapt resource value: 0x7f010075
            public const int adUnitId = 2130772085;
            
            // aapt resource value: 0x7f010034
            public const int background = 2130772020;
            
            // aapt resource value: 0x7f010036
            public const int backgroundSplit = 2130772022;
            
            // aapt resource value: 0x7f010035
            public const int backgroundStacked = 2130772021;
            
            // aapt resource value: 0x7f01001d
            public const int buttonBarButtonStyle = 2130771997;
            
            // aapt resource value: 0x7f01001c
            public const int buttonBarStyle = 2130771996;
            
            // aapt resource value: 0x7f01008b
            public const int buyButtonAppearance = 2130772107;
            
            // aapt resource value: 0x7f010088
            public const int buyButtonHeight = 2130772104;
            
            // aapt resource value: 0x7f01008a
            public const int buyButtonText = 2130772106;
            
            // aapt resource value: 0x7f010089
            public const int buyButtonWidth = 2130772105;
            
            // aapt resource value: 0x7f010077
            public const int cameraBearing = 2130772087;
            
            // aapt resource value: 0x7f010078
            public const int cameraTargetLat = 2130772088;
            
            // aapt resource value: 0x7f010079
            public const int cameraTargetLng = 2130772089;
            
            // aapt resource value: 0x7f01007a
            public const int cameraTilt = 2130772090;
            
            // aapt resource value: 0x7f01007b
            public const int cameraZoom = 2130772091;
            
            // aapt resource value: 0x7f01009f
            public const int confirm_logout = 2130772127;
            
            // aapt resource value: 0x7f010037
            public const int customNavigationLayout = 2130772023;
            
            // aapt resource value: 0x7f010059
            public const int disableChildrenWhenDisabled = 2130772057;
            
            // aapt resource value: 0x7f01002d
            public const int displayOptions = 2130772013;
            
            // aapt resource value: 0x7f010033
            public const int divider = 2130772019;
            
            // aapt resource value: 0x7f010020
            public const int dividerHorizontal = 2130772000;
            
            // aapt resource value: 0x7f01005b
            public const int dividerPadding = 2130772059;
            
            // aapt resource value: 0x7f01001f
            public const int dividerVertical = 2130771999;
            
            // aapt resource value: 0x7f010099
            public const int done_button_background = 2130772121;
            
            // aapt resource value: 0x7f010097
            public const int done_button_text = 2130772119;
            
            // aapt resource value: 0x7f010026
            public const int dropDownListViewStyle = 2130772006;
            
            // aapt resource value: 0x7f01004d
            public const int dropdownListPreferredItemHeight = 2130772045;
            
            // aapt resource value: 0x7f010085
            public const int environment = 2130772101;
            
            // aapt resource value: 0x7f010070
            public const int expandActivityOverflowButtonDrawable = 2130772080;
            
            // aapt resource value: 0x7f010000
            public const int externalRouteEnabledDrawable = 2130771968;
            
            // aapt resource value: 0x7f010094
            public const int extra_fields = 2130772116;
            
            // aapt resource value: 0x7f0100a0
            public const int fetch_user_info = 2130772128;
            
            // aapt resource value: 0x7f010087
            public const int fragmentMode = 2130772103;
            
            // aapt resource value: 0x7f010086
            public const int fragmentStyle = 2130772102;
            
            // aapt resource value: 0x7f01002b
            public const int height = 2130772011;
            
            // aapt resource value: 0x7f010018
            public const int homeAsUpIndicator = 2130771992;
            
            // aapt resource value: 0x7f010038
            public const int homeLayout = 2130772024;
            
            // aapt resource value: 0x7f010031
            public const int icon = 2130772017;
            
            // aapt resource value: 0x7f01005f
            public const int iconifiedByDefault = 2130772063;
            
            // aapt resource value: 0x7f01003a
            public const int indeterminateProgressStyle = 2130772026;
            
            // aapt resource value: 0x7f01006f
            public const int initialActivityCount = 2130772079;
            
            // aapt resource value: 0x7f01005e
            public const int isLightTheme = 2130772062;
            
            // aapt resource value: 0x7f0100a4
            public const int is_cropped = 2130772132;
            
            // aapt resource value: 0x7f01003c
            public const int itemPadding = 2130772028;
            
            // aapt resource value: 0x7f010051
            public const int listChoiceBackgroundIndicator = 2130772049;
            
            // aapt resource value: 0x7f010027
            public const int listPopupWindowStyle = 2130772007;
            
            // aapt resource value: 0x7f010021
            public const int listPreferredItemHeight = 2130772001;
            
            // aapt resource value: 0x7f010023
            public const int listPreferredItemHeightLarge = 2130772003;
            
            // aapt resource value: 0x7f010022
            public const int listPreferredItemHeightSmall = 2130772002;
            
            // aapt resource value: 0x7f010024
            public const int listPreferredItemPaddingLeft = 2130772004;
            
            // aapt resource value: 0x7f010025
            public const int listPreferredItemPaddingRight = 2130772005;
            
            // aapt resource value: 0x7f0100a1
            public const int login_text = 2130772129;
            
            // aapt resource value: 0x7f010032
            public const int logo = 2130772018;
            
            // aapt resource value: 0x7f0100a2
            public const int logout_text = 2130772130;
            
            // aapt resource value: 0x7f010076
            public const int mapType = 2130772086;
            
            // aapt resource value: 0x7f01008e
            public const int maskedWalletDetailsBackground = 2130772110;
            
            // aapt resource value: 0x7f010090
            public const int maskedWalletDetailsButtonBackground = 2130772112;
            
            // aapt resource value: 0x7f01008f
            public const int maskedWalletDetailsButtonTextAppearance = 2130772111;
            
            // aapt resource value: 0x7f01008d
            public const int maskedWalletDetailsHeaderTextAppearance = 2130772109;
            
            // aapt resource value: 0x7f010092
            public const int maskedWalletDetailsLogoImageType = 2130772114;
            
            // aapt resource value: 0x7f010091
            public const int maskedWalletDetailsLogoTextColor = 2130772113;
            
            // aapt resource value: 0x7f01008c
            public const int maskedWalletDetailsTextAppearance = 2130772108;
            
            // aapt resource value: 0x7f010001
            public const int mediaRouteButtonStyle = 2130771969;
            
            // aapt resource value: 0x7f010003
            public const int mediaRouteConnectingDrawable = 2130771971;
            
            // aapt resource value: 0x7f010002
            public const int mediaRouteOffDrawable = 2130771970;
            
            // aapt resource value: 0x7f010004
            public const int mediaRouteOnDrawable = 2130771972;
            
            // aapt resource value: 0x7f01009a
            public const int multi_select = 2130772122;
            
            // aapt resource value: 0x7f01002c
            public const int navigationMode = 2130772012;
            
            // aapt resource value: 0x7f01003e
            public const int paddingEnd = 2130772030;
            
            // aapt resource value: 0x7f01003d
            public const int paddingStart = 2130772029;
            
            // aapt resource value: 0x7f010050
            public const int panelMenuListTheme = 2130772048;
            
            // aapt resource value: 0x7f01004f
            public const int panelMenuListWidth = 2130772047;
            
            // aapt resource value: 0x7f01004e
            public const int popupMenuStyle = 2130772046;
            
            // aapt resource value: 0x7f010058
            public const int popupPromptView = 2130772056;
            
            // aapt resource value: 0x7f0100a3
            public const int preset_size = 2130772131;
            
            // aapt resource value: 0x7f01003b
            public const int progressBarPadding = 2130772027;
            
            // aapt resource value: 0x7f010039
            public const int progressBarStyle = 2130772025;
            
            // aapt resource value: 0x7f010056
            public const int prompt = 2130772054;
            
            // aapt resource value: 0x7f010060
            public const int queryHint = 2130772064;
            
            // aapt resource value: 0x7f01009b
            public const int radius_in_meters = 2130772123;
            
            // aapt resource value: 0x7f01009c
            public const int results_limit = 2130772124;
            
            // aapt resource value: 0x7f010061
            public const int searchDropdownBackground = 2130772065;
            
            // aapt resource value: 0x7f01006a
            public const int searchResultListItemHeight = 2130772074;
            
            // aapt resource value: 0x7f01006e
            public const int searchViewAutoCompleteTextView = 2130772078;
            
            // aapt resource value: 0x7f010062
            public const int searchViewCloseIcon = 2130772066;
            
            // aapt resource value: 0x7f010066
            public const int searchViewEditQuery = 2130772070;
            
            // aapt resource value: 0x7f010067
            public const int searchViewEditQueryBackground = 2130772071;
            
            // aapt resource value: 0x7f010063
            public const int searchViewGoIcon = 2130772067;
            
            // aapt resource value: 0x7f010064
            public const int searchViewSearchIcon = 2130772068;
            
            // aapt resource value: 0x7f010068
            public const int searchViewTextField = 2130772072;
            
            // aapt resource value: 0x7f010069
            public const int searchViewTextFieldRight = 2130772073;
            
            // aapt resource value: 0x7f010065
            public const int searchViewVoiceIcon = 2130772069;
            
            // aapt resource value: 0x7f01009d
            public const int search_text = 2130772125;
            
            // aapt resource value: 0x7f01001e
            public const int selectableItemBackground = 2130771998;
            
            // aapt resource value: 0x7f010052
            public const int showAsAction = 2130772050;
            
            // aapt resource value: 0x7f01005a
            public const int showDividers = 2130772058;
            
            // aapt resource value: 0x7f010093
            public const int show_pictures = 2130772115;
            
            // aapt resource value: 0x7f01009e
            public const int show_search_box = 2130772126;
            
            // aapt resource value: 0x7f010095
            public const int show_title_bar = 2130772117;
            
            // aapt resource value: 0x7f01005d
            public const int spinnerDropDownItemStyle = 2130772061;
            
            // aapt resource value: 0x7f010057
            public const int spinnerMode = 2130772055;
            
            // aapt resource value: 0x7f01005c
            public const int spinnerStyle = 2130772060;
            
            // aapt resource value: 0x7f01002e
            public const int subtitle = 2130772014;
            
            // aapt resource value: 0x7f010030
            public const int subtitleTextStyle = 2130772016;
            
            // aapt resource value: 0x7f010072
            public const int textAllCaps = 2130772082;
            
            // aapt resource value: 0x7f010019
            public const int textAppearanceLargePopupMenu = 2130771993;
            
            // aapt resource value: 0x7f010028
            public const int textAppearanceListItem = 2130772008;
            
            // aapt resource value: 0x7f010029
            public const int textAppearanceListItemSmall = 2130772009;
            
            // aapt resource value: 0x7f01006c
            public const int textAppearanceSearchResultSubtitle = 2130772076;
            
            // aapt resource value: 0x7f01006b
            public const int textAppearanceSearchResultTitle = 2130772075;
            
            // aapt resource value: 0x7f01001a
            public const int textAppearanceSmallPopupMenu = 2130771994;
            
            // aapt resource value: 0x7f01006d
            public const int textColorSearchUrl = 2130772077;
            
            // aapt resource value: 0x7f010084
            public const int theme = 2130772100;
            
            // aapt resource value: 0x7f01002a
            public const int title = 2130772010;
            
            // aapt resource value: 0x7f01002f
            public const int titleTextStyle = 2130772015;
            
            // aapt resource value: 0x7f010098
            public const int title_bar_background = 2130772120;
            
            // aapt resource value: 0x7f010096
            public const int title_text = 2130772118;
            
            // aapt resource value: 0x7f01007c
            public const int uiCompass = 2130772092;
            
            // aapt resource value: 0x7f01007d
            public const int uiRotateGestures = 2130772093;
            
            // aapt resource value: 0x7f01007e
            public const int uiScrollGestures = 2130772094;
            
            // aapt resource value: 0x7f01007f
            public const int uiTiltGestures = 2130772095;
            
            // aapt resource value: 0x7f010080
            public const int uiZoomControls = 2130772096;
            
            // aapt resource value: 0x7f010081
            public const int uiZoomGestures = 2130772097;
            
            // aapt resource value: 0x7f010082
            public const int useViewLifecycle = 2130772098;
            
            // aapt resource value: 0x7f010005
            public const int windowActionBar = 2130771973;
            
            // aapt resource value: 0x7f010006
            public const int windowActionBarOverlay = 2130771974;
            
            // aapt resource value: 0x7f01000b
            public const int windowFixedHeightMajor = 2130771979;
            
            // aapt resource value: 0x7f010009
            public const int windowFixedHeightMinor = 2130771977;
            
            // aapt resource value: 0x7f010008
            public const int windowFixedWidthMajor = 2130771976;
            
            // aapt resource value: 0x7f01000a
            public const int windowFixedWidthMinor = 2130771978;
            
            // aapt resource value: 0x7f010007
            public const int windowSplitActionBar = 2130771975;
            
            // aapt resource value: 0x7f010083
            public const int zOrderOnTop = 2130772099;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public partial class Boolean {
            
            // aapt resource value: 0x7f080000
            public const int abc_action_bar_embed_tabs_pre_jb = 2131230720;
            
            // aapt resource value: 0x7f080001
            public const int abc_action_bar_expanded_action_views_exclusive = 2131230721;
            
            // aapt resource value: 0x7f080005
            public const int abc_config_actionMenuItemAllCaps = 2131230725;
            
            // aapt resource value: 0x7f080004
            public const int abc_config_allowActionMenuItemTextWithIcon = 2131230724;
            
            // aapt resource value: 0x7f080003
            public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131230723;
            
            // aapt resource value: 0x7f080002
            public const int abc_split_action_bar_is_narrow = 2131230722;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
        
        public partial class Color {
            
            // aapt resource value: 0x7f09002c
            public const int GalratecBlue = 2131296300;
            
            // aapt resource value: 0x7f09002d
            public const int GalratecGreen = 2131296301;
            
            // aapt resource value: 0x7f09002f
            public const int GalratecOrange = 2131296303;
            
            // aapt resource value: 0x7f09002e
            public const int GalratecYellow = 2131296302;
            
            // aapt resource value: 0x7f09003f
            public const int abc_search_url_text_holo = 2131296319;
            
            // aapt resource value: 0x7f090000
            public const int abc_search_url_text_normal = 2131296256;
            
            // aapt resource value: 0x7f090002
            public const int abc_search_url_text_pressed = 2131296258;
            
            // aapt resource value: 0x7f090001
            public const int abc_search_url_text_selected = 2131296257;
            
            // aapt resource value: 0x7f090022
            public const int blue = 2131296290;
            
            // aapt resource value: 0x7f09001c
            public const int com_facebook_blue = 2131296284;
            
            // aapt resource value: 0x7f090020
            public const int com_facebook_loginview_text_color = 2131296288;
            
            // aapt resource value: 0x7f09001a
            public const int com_facebook_picker_search_bar_background = 2131296282;
            
            // aapt resource value: 0x7f09001b
            public const int com_facebook_picker_search_bar_text = 2131296283;
            
            // aapt resource value: 0x7f09001e
            public const int com_facebook_usersettingsfragment_connected_shadow_color = 2131296286;
            
            // aapt resource value: 0x7f09001d
            public const int com_facebook_usersettingsfragment_connected_text_color = 2131296285;
            
            // aapt resource value: 0x7f09001f
            public const int com_facebook_usersettingsfragment_not_connected_text_color = 2131296287;
            
            // aapt resource value: 0x7f09000c
            public const int common_action_bar_splitter = 2131296268;
            
            // aapt resource value: 0x7f090003
            public const int common_signin_btn_dark_text_default = 2131296259;
            
            // aapt resource value: 0x7f090005
            public const int common_signin_btn_dark_text_disabled = 2131296261;
            
            // aapt resource value: 0x7f090006
            public const int common_signin_btn_dark_text_focused = 2131296262;
            
            // aapt resource value: 0x7f090004
            public const int common_signin_btn_dark_text_pressed = 2131296260;
            
            // aapt resource value: 0x7f09000b
            public const int common_signin_btn_default_background = 2131296267;
            
            // aapt resource value: 0x7f090007
            public const int common_signin_btn_light_text_default = 2131296263;
            
            // aapt resource value: 0x7f090009
            public const int common_signin_btn_light_text_disabled = 2131296265;
            
            // aapt resource value: 0x7f09000a
            public const int common_signin_btn_light_text_focused = 2131296266;
            
            // aapt resource value: 0x7f090008
            public const int common_signin_btn_light_text_pressed = 2131296264;
            
            // aapt resource value: 0x7f090040
            public const int common_signin_btn_text_dark = 2131296320;
            
            // aapt resource value: 0x7f090041
            public const int common_signin_btn_text_light = 2131296321;
            
            // aapt resource value: 0x7f090025
            public const int dark_grey = 2131296293;
            
            // aapt resource value: 0x7f090026
            public const int dark_grey2 = 2131296294;
            
            // aapt resource value: 0x7f09003b
            public const int facebook_color = 2131296315;
            
            // aapt resource value: 0x7f090024
            public const int green = 2131296292;
            
            // aapt resource value: 0x7f090042
            public const int hide_hint_on_focus = 2131296322;
            
            // aapt resource value: 0x7f090039
            public const int layout_border_color = 2131296313;
            
            // aapt resource value: 0x7f090029
            public const int light_grey = 2131296297;
            
            // aapt resource value: 0x7f09002a
            public const int light_grey2 = 2131296298;
            
            // aapt resource value: 0x7f090037
            public const int location_background_color = 2131296311;
            
            // aapt resource value: 0x7f090033
            public const int location_subtext_color = 2131296307;
            
            // aapt resource value: 0x7f090034
            public const int location_text_color = 2131296308;
            
            // aapt resource value: 0x7f090027
            public const int medium_grey = 2131296295;
            
            // aapt resource value: 0x7f090028
            public const int medium_grey2 = 2131296296;
            
            // aapt resource value: 0x7f09002b
            public const int mountain_blue = 2131296299;
            
            // aapt resource value: 0x7f090030
            public const int post_button_color = 2131296304;
            
            // aapt resource value: 0x7f090031
            public const int post_button_disabled_color = 2131296305;
            
            // aapt resource value: 0x7f090035
            public const int question_light_text_color = 2131296309;
            
            // aapt resource value: 0x7f090036
            public const int question_text_color = 2131296310;
            
            // aapt resource value: 0x7f090021
            public const int red = 2131296289;
            
            // aapt resource value: 0x7f090032
            public const int share_button_disabled_color = 2131296306;
            
            // aapt resource value: 0x7f090043
            public const int tab_bar_text_color = 2131296323;
            
            // aapt resource value: 0x7f09003c
            public const int tab_color = 2131296316;
            
            // aapt resource value: 0x7f09003d
            public const int tab_highlight = 2131296317;
            
            // aapt resource value: 0x7f09003e
            public const int transparent = 2131296318;
            
            // aapt resource value: 0x7f09003a
            public const int twitter_color = 2131296314;
            
            // aapt resource value: 0x7f090012
            public const int wallet_bright_foreground_disabled_holo_light = 2131296274;
            
            // aapt resource value: 0x7f09000d
            public const int wallet_bright_foreground_holo_dark = 2131296269;
            
            // aapt resource value: 0x7f090013
            public const int wallet_bright_foreground_holo_light = 2131296275;
            
            // aapt resource value: 0x7f09000f
            public const int wallet_dim_foreground_disabled_holo_dark = 2131296271;
            
            // aapt resource value: 0x7f09000e
            public const int wallet_dim_foreground_holo_dark = 2131296270;
            
            // aapt resource value: 0x7f090011
            public const int wallet_dim_foreground_inverse_disabled_holo_dark = 2131296273;
            
            // aapt resource value: 0x7f090010
            public const int wallet_dim_foreground_inverse_holo_dark = 2131296272;
            
            // aapt resource value: 0x7f090017
            public const int wallet_highlighted_text_holo_dark = 2131296279;
            
            // aapt resource value: 0x7f090016
            public const int wallet_highlighted_text_holo_light = 2131296278;
            
            // aapt resource value: 0x7f090015
            public const int wallet_hint_foreground_holo_dark = 2131296277;
            
            // aapt resource value: 0x7f090014
            public const int wallet_hint_foreground_holo_light = 2131296276;
            
            // aapt resource value: 0x7f090018
            public const int wallet_holo_blue_light = 2131296280;
            
            // aapt resource value: 0x7f090019
            public const int wallet_link_text_light = 2131296281;
            
            // aapt resource value: 0x7f090044
            public const int wallet_primary_text_holo_light = 2131296324;
            
            // aapt resource value: 0x7f090045
            public const int wallet_secondary_text_holo_dark = 2131296325;
            
            // aapt resource value: 0x7f090038
            public const int whats_happening_foreground = 2131296312;
            
            // aapt resource value: 0x7f090023
            public const int yellow = 2131296291;
            
            // aapt resource value: 0x7f090046
            public const int color_galratec_purple = 2131296326;
            
            // aapt resource value: 0x7f090047
            public const int color_galratec_dark_gray = 2131296327;
            
            // aapt resource value: 0x7f090048
            public const int color_galratec_dark_yellow = 2131296328;
            
            // aapt resource value: 0x7f090049
            public const int color_galratec_dark_purple = 2131296329;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public partial class Dimension {
            
            // aapt resource value: 0x7f0a0002
            public const int abc_action_bar_default_height = 2131361794;
            
            // aapt resource value: 0x7f0a0003
            public const int abc_action_bar_icon_vertical_padding = 2131361795;
            
            // aapt resource value: 0x7f0a000a
            public const int abc_action_bar_progress_bar_size = 2131361802;
            
            // aapt resource value: 0x7f0a0009
            public const int abc_action_bar_stacked_max_height = 2131361801;
            
            // aapt resource value: 0x7f0a0001
            public const int abc_action_bar_stacked_tab_max_width = 2131361793;
            
            // aapt resource value: 0x7f0a0007
            public const int abc_action_bar_subtitle_bottom_margin = 2131361799;
            
            // aapt resource value: 0x7f0a0005
            public const int abc_action_bar_subtitle_text_size = 2131361797;
            
            // aapt resource value: 0x7f0a0006
            public const int abc_action_bar_subtitle_top_margin = 2131361798;
            
            // aapt resource value: 0x7f0a0004
            public const int abc_action_bar_title_text_size = 2131361796;
            
            // aapt resource value: 0x7f0a0008
            public const int abc_action_button_min_width = 2131361800;
            
            // aapt resource value: 0x7f0a0000
            public const int abc_config_prefDialogWidth = 2131361792;
            
            // aapt resource value: 0x7f0a0010
            public const int abc_dropdownitem_icon_width = 2131361808;
            
            // aapt resource value: 0x7f0a000e
            public const int abc_dropdownitem_text_padding_left = 2131361806;
            
            // aapt resource value: 0x7f0a000f
            public const int abc_dropdownitem_text_padding_right = 2131361807;
            
            // aapt resource value: 0x7f0a000b
            public const int abc_panel_menu_list_width = 2131361803;
            
            // aapt resource value: 0x7f0a000d
            public const int abc_search_view_preferred_width = 2131361805;
            
            // aapt resource value: 0x7f0a000c
            public const int abc_search_view_text_min_width = 2131361804;
            
            // aapt resource value: 0x7f0a0023
            public const int activity_horizontal_margin = 2131361827;
            
            // aapt resource value: 0x7f0a0024
            public const int activity_vertical_margin = 2131361828;
            
            // aapt resource value: 0x7f0a0025
            public const int card_horozontal_margin = 2131361829;
            
            // aapt resource value: 0x7f0a0026
            public const int card_vertical_margin = 2131361830;
            
            // aapt resource value: 0x7f0a001d
            public const int com_facebook_loginview_compound_drawable_padding = 2131361821;
            
            // aapt resource value: 0x7f0a001c
            public const int com_facebook_loginview_padding_bottom = 2131361820;
            
            // aapt resource value: 0x7f0a0019
            public const int com_facebook_loginview_padding_left = 2131361817;
            
            // aapt resource value: 0x7f0a001a
            public const int com_facebook_loginview_padding_right = 2131361818;
            
            // aapt resource value: 0x7f0a001b
            public const int com_facebook_loginview_padding_top = 2131361819;
            
            // aapt resource value: 0x7f0a001e
            public const int com_facebook_loginview_text_size = 2131361822;
            
            // aapt resource value: 0x7f0a0016
            public const int com_facebook_picker_divider_width = 2131361814;
            
            // aapt resource value: 0x7f0a0015
            public const int com_facebook_picker_place_image_size = 2131361813;
            
            // aapt resource value: 0x7f0a0021
            public const int com_facebook_profilepictureview_preset_size_large = 2131361825;
            
            // aapt resource value: 0x7f0a0020
            public const int com_facebook_profilepictureview_preset_size_normal = 2131361824;
            
            // aapt resource value: 0x7f0a001f
            public const int com_facebook_profilepictureview_preset_size_small = 2131361823;
            
            // aapt resource value: 0x7f0a0022
            public const int com_facebook_tooltip_horizontal_padding = 2131361826;
            
            // aapt resource value: 0x7f0a0018
            public const int com_facebook_usersettingsfragment_profile_picture_height = 2131361816;
            
            // aapt resource value: 0x7f0a0017
            public const int com_facebook_usersettingsfragment_profile_picture_width = 2131361815;
            
            // aapt resource value: 0x7f0a0013
            public const int dialog_fixed_height_major = 2131361811;
            
            // aapt resource value: 0x7f0a0014
            public const int dialog_fixed_height_minor = 2131361812;
            
            // aapt resource value: 0x7f0a0011
            public const int dialog_fixed_width_major = 2131361809;
            
            // aapt resource value: 0x7f0a0012
            public const int dialog_fixed_width_minor = 2131361810;
            
            // aapt resource value: 0x7f0a002a
            public const int marginBasex2 = 2131361834;
            
            // aapt resource value: 0x7f0a0029
            public const int notes_edittext_min_height = 2131361833;
            
            // aapt resource value: 0x7f0a0027
            public const int question_edittext_min_height = 2131361831;
            
            // aapt resource value: 0x7f0a0028
            public const int question_textview_min_height = 2131361832;
            
            // aapt resource value: 0x7f0a002b
            public const int textMediumLarge = 2131361835;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public partial class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int abc_ab_bottom_solid_dark_holo = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int abc_ab_bottom_solid_light_holo = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int abc_ab_bottom_transparent_light_holo = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int abc_ab_share_pack_holo_dark = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int abc_ab_share_pack_holo_light = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int abc_ab_solid_dark_holo = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int abc_ab_solid_light_holo = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int abc_ab_stacked_solid_dark_holo = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int abc_ab_stacked_solid_light_holo = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int abc_ab_stacked_transparent_light_holo = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int abc_ab_transparent_dark_holo = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int abc_ab_transparent_light_holo = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int abc_cab_background_bottom_holo_dark = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int abc_cab_background_bottom_holo_light = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int abc_cab_background_top_holo_dark = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int abc_cab_background_top_holo_light = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int abc_ic_ab_back_holo_dark = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int abc_ic_ab_back_holo_light = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int abc_ic_cab_done_holo_dark = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int abc_ic_cab_done_holo_light = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int abc_ic_clear = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int abc_ic_clear_disabled = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int abc_ic_clear_holo_light = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int abc_ic_clear_normal = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int abc_ic_clear_search_api_holo_light = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int abc_ic_commit_search_api_holo_dark = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int abc_ic_commit_search_api_holo_light = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int abc_ic_go = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int abc_ic_go_search_api_holo_light = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int abc_ic_menu_share_holo_dark = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int abc_ic_menu_share_holo_light = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int abc_ic_search = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int abc_ic_search_api_holo_light = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int abc_ic_voice_search = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int abc_ic_voice_search_api_holo_light = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int abc_item_background_holo_dark = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int abc_item_background_holo_light = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int abc_list_divider_holo_dark = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int abc_list_divider_holo_light = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int abc_list_focused_holo = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int abc_list_longpressed_holo = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int abc_list_pressed_holo_dark = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int abc_list_pressed_holo_light = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int abc_list_selector_background_transition_holo_dark = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int abc_list_selector_background_transition_holo_light = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int abc_list_selector_disabled_holo_dark = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int abc_list_selector_disabled_holo_light = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int abc_list_selector_holo_dark = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int abc_list_selector_holo_light = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int abc_menu_dropdown_panel_holo_light = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int abc_menu_hardkey_panel_holo_light = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int abc_search_dropdown_dark = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int abc_search_dropdown_light = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int abc_spinner_ab_default_holo_dark = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int abc_spinner_ab_default_holo_light = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int abc_spinner_ab_disabled_holo_light = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int abc_spinner_ab_focused_holo_dark = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int abc_spinner_ab_focused_holo_light = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int abc_spinner_ab_holo_dark = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int abc_spinner_ab_holo_light = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int abc_spinner_ab_pressed_holo_light = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int abc_tab_indicator_ab_holo = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int abc_tab_selected_focused_holo = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int abc_tab_selected_holo = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int abc_tab_selected_pressed_holo = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int abc_tab_unselected_pressed_holo = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int abc_textfield_search_default_holo_dark = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int abc_textfield_search_default_holo_light = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int abc_textfield_search_right_default_holo_dark = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int abc_textfield_search_right_default_holo_light = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int abc_textfield_search_right_selected_holo_light = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int abc_textfield_search_selected_holo_dark = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int abc_textfield_search_selected_holo_light = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int abc_textfield_searchview_holo_dark = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int abc_textfield_searchview_holo_light = 2130837588;
            
            // aapt resource value: 0x7f020055
            public const int abc_textfield_searchview_right_holo_dark = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int abc_textfield_searchview_right_holo_light = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int actionbar_background = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int actionbar_background_selector = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int active_request = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int active_request_empty = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int active_request_full = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int active_request_one = 2130837596;
            
            // aapt resource value: 0x7f02005d
            public const int active_request_second = 2130837597;
            
            // aapt resource value: 0x7f02005e
            public const int active_request_third = 2130837598;
            
            // aapt resource value: 0x7f02005f
            public const int active_spec = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int active_spec_empty = 2130837600;
            
            // aapt resource value: 0x7f020061
            public const int active_spec_full = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int active_spec_one = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int active_spec_second = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int active_spec_third = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int activity_action_background = 2130837605;
            
            // aapt resource value: 0x7f020066
            public const int add_location = 2130837606;
            
            // aapt resource value: 0x7f020067
            public const int add_photo = 2130837607;
            
            // aapt resource value: 0x7f020068
            public const int android_notification = 2130837608;
            
            // aapt resource value: 0x7f020069
            public const int answer_btn = 2130837609;
            
            // aapt resource value: 0x7f02006a
            public const int answer_btn_default_disabled_focused_holo_light = 2130837610;
            
            // aapt resource value: 0x7f02006b
            public const int answer_btn_default_disabled_holo_light = 2130837611;
            
            // aapt resource value: 0x7f02006c
            public const int answer_btn_default_focused_holo_light = 2130837612;
            
            // aapt resource value: 0x7f02006d
            public const int answer_btn_default_holo_light = 2130837613;
            
            // aapt resource value: 0x7f02006e
            public const int answer_btn_default_normal_holo_light = 2130837614;
            
            // aapt resource value: 0x7f02006f
            public const int answer_btn_default_pressed_holo_light = 2130837615;
            
            // aapt resource value: 0x7f020070
            public const int answer_camera = 2130837616;
            
            // aapt resource value: 0x7f020071
            public const int apptheme_btn_default_disabled_holo_light = 2130837617;
            
            // aapt resource value: 0x7f020072
            public const int apptheme_btn_default_holo_light = 2130837618;
            
            // aapt resource value: 0x7f020073
            public const int apptheme_btn_default_normal_holo_light = 2130837619;
            
            // aapt resource value: 0x7f020074
            public const int apptheme_btn_default_pressed_holo_light = 2130837620;
            
            // aapt resource value: 0x7f020075
            public const int arrow_myrequests = 2130837621;
            
            // aapt resource value: 0x7f020076
            public const int back_signup = 2130837622;
            
            // aapt resource value: 0x7f020077
            public const int back_to_home = 2130837623;
            
            // aapt resource value: 0x7f020078
            public const int background_card = 2130837624;
            
            // aapt resource value: 0x7f020079
            public const int background_card_inverse = 2130837625;
            
            // aapt resource value: 0x7f02007a
            public const int betakey_invalid_background = 2130837626;
            
            // aapt resource value: 0x7f02007b
            public const int betakey_valid_background = 2130837627;
            
            // aapt resource value: 0x7f02007c
            public const int bg = 2130837628;
            
            // aapt resource value: 0x7f02007d
            public const int blue_button_disabled = 2130837629;
            
            // aapt resource value: 0x7f02007e
            public const int blue_button_disabled_focused = 2130837630;
            
            // aapt resource value: 0x7f02007f
            public const int blue_button_focused = 2130837631;
            
            // aapt resource value: 0x7f020080
            public const int blue_button_normal = 2130837632;
            
            // aapt resource value: 0x7f020081
            public const int blue_button_pressed = 2130837633;
            
            // aapt resource value: 0x7f020082
            public const int blue_button_selector = 2130837634;
            
            // aapt resource value: 0x7f020083
            public const int bottom_border_background = 2130837635;
            
            // aapt resource value: 0x7f020084
            public const int btn_bg = 2130837636;
            
            // aapt resource value: 0x7f020085
            public const int camera = 2130837637;
            
            // aapt resource value: 0x7f020086
            public const int camera_1_5x = 2130837638;
            
            // aapt resource value: 0x7f020087
            public const int camera_answer = 2130837639;
            
            // aapt resource value: 0x7f020088
            public const int camera_large = 2130837640;
            
            // aapt resource value: 0x7f020089
            public const int camera_large_inactive = 2130837641;
            
            // aapt resource value: 0x7f02008a
            public const int card_background = 2130837642;
            
            // aapt resource value: 0x7f02008b
            public const int card_background_multipart_bottom = 2130837643;
            
            // aapt resource value: 0x7f02008c
            public const int card_background_multipart_top = 2130837644;
            
            // aapt resource value: 0x7f02008d
            public const int check = 2130837645;
            
            // aapt resource value: 0x7f02008e
            public const int checkbox_image = 2130837646;
            
            // aapt resource value: 0x7f02008f
            public const int clock = 2130837647;
            
            // aapt resource value: 0x7f020090
            public const int coaching_create = 2130837648;
            
            // aapt resource value: 0x7f020091
            public const int coaching_create_540x778 = 2130837649;
            
            // aapt resource value: 0x7f020092
            public const int coachingmark = 2130837650;
            
            // aapt resource value: 0x7f020093
            public const int com_facebook_button_blue = 2130837651;
            
            // aapt resource value: 0x7f020094
            public const int com_facebook_button_blue_focused = 2130837652;
            
            // aapt resource value: 0x7f020095
            public const int com_facebook_button_blue_normal = 2130837653;
            
            // aapt resource value: 0x7f020096
            public const int com_facebook_button_blue_pressed = 2130837654;
            
            // aapt resource value: 0x7f020097
            public const int com_facebook_button_check = 2130837655;
            
            // aapt resource value: 0x7f020098
            public const int com_facebook_button_check_off = 2130837656;
            
            // aapt resource value: 0x7f020099
            public const int com_facebook_button_check_on = 2130837657;
            
            // aapt resource value: 0x7f02009a
            public const int com_facebook_button_grey_focused = 2130837658;
            
            // aapt resource value: 0x7f02009b
            public const int com_facebook_button_grey_normal = 2130837659;
            
            // aapt resource value: 0x7f02009c
            public const int com_facebook_button_grey_pressed = 2130837660;
            
            // aapt resource value: 0x7f02009d
            public const int com_facebook_close = 2130837661;
            
            // aapt resource value: 0x7f02009e
            public const int com_facebook_inverse_icon = 2130837662;
            
            // aapt resource value: 0x7f02009f
            public const int com_facebook_list_divider = 2130837663;
            
            // aapt resource value: 0x7f0200a0
            public const int com_facebook_list_section_header_background = 2130837664;
            
            // aapt resource value: 0x7f0200a1
            public const int com_facebook_loginbutton_silver = 2130837665;
            
            // aapt resource value: 0x7f0200a2
            public const int com_facebook_logo = 2130837666;
            
            // aapt resource value: 0x7f0201e9
            public const int com_facebook_picker_default_separator_color = 2130837993;
            
            // aapt resource value: 0x7f0200a3
            public const int com_facebook_picker_item_background = 2130837667;
            
            // aapt resource value: 0x7f0200a4
            public const int com_facebook_picker_list_focused = 2130837668;
            
            // aapt resource value: 0x7f0200a5
            public const int com_facebook_picker_list_longpressed = 2130837669;
            
            // aapt resource value: 0x7f0200a6
            public const int com_facebook_picker_list_pressed = 2130837670;
            
            // aapt resource value: 0x7f0200a7
            public const int com_facebook_picker_list_selector = 2130837671;
            
            // aapt resource value: 0x7f0200a8
            public const int com_facebook_picker_list_selector_background_transition = 2130837672;
            
            // aapt resource value: 0x7f0200a9
            public const int com_facebook_picker_list_selector_disabled = 2130837673;
            
            // aapt resource value: 0x7f0200aa
            public const int com_facebook_picker_magnifier = 2130837674;
            
            // aapt resource value: 0x7f0200ab
            public const int com_facebook_picker_top_button = 2130837675;
            
            // aapt resource value: 0x7f0200ac
            public const int com_facebook_place_default_icon = 2130837676;
            
            // aapt resource value: 0x7f0200ad
            public const int com_facebook_profile_default_icon = 2130837677;
            
            // aapt resource value: 0x7f0200ae
            public const int com_facebook_profile_picture_blank_portrait = 2130837678;
            
            // aapt resource value: 0x7f0200af
            public const int com_facebook_profile_picture_blank_square = 2130837679;
            
            // aapt resource value: 0x7f0200b0
            public const int com_facebook_tooltip_black_background = 2130837680;
            
            // aapt resource value: 0x7f0200b1
            public const int com_facebook_tooltip_black_bottomnub = 2130837681;
            
            // aapt resource value: 0x7f0200b2
            public const int com_facebook_tooltip_black_topnub = 2130837682;
            
            // aapt resource value: 0x7f0200b3
            public const int com_facebook_tooltip_black_xout = 2130837683;
            
            // aapt resource value: 0x7f0200b4
            public const int com_facebook_tooltip_blue_background = 2130837684;
            
            // aapt resource value: 0x7f0200b5
            public const int com_facebook_tooltip_blue_bottomnub = 2130837685;
            
            // aapt resource value: 0x7f0200b6
            public const int com_facebook_tooltip_blue_topnub = 2130837686;
            
            // aapt resource value: 0x7f0200b7
            public const int com_facebook_tooltip_blue_xout = 2130837687;
            
            // aapt resource value: 0x7f0200b8
            public const int com_facebook_top_background = 2130837688;
            
            // aapt resource value: 0x7f0200b9
            public const int com_facebook_top_button = 2130837689;
            
            // aapt resource value: 0x7f0200ba
            public const int com_facebook_usersettingsfragment_background_gradient = 2130837690;
            
            // aapt resource value: 0x7f0200bb
            public const int comment_profile = 2130837691;
            
            // aapt resource value: 0x7f0200bc
            public const int common_signin_btn_icon_dark = 2130837692;
            
            // aapt resource value: 0x7f0200bd
            public const int common_signin_btn_icon_disabled_dark = 2130837693;
            
            // aapt resource value: 0x7f0200be
            public const int common_signin_btn_icon_disabled_focus_dark = 2130837694;
            
            // aapt resource value: 0x7f0200bf
            public const int common_signin_btn_icon_disabled_focus_light = 2130837695;
            
            // aapt resource value: 0x7f0200c0
            public const int common_signin_btn_icon_disabled_light = 2130837696;
            
            // aapt resource value: 0x7f0200c1
            public const int common_signin_btn_icon_focus_dark = 2130837697;
            
            // aapt resource value: 0x7f0200c2
            public const int common_signin_btn_icon_focus_light = 2130837698;
            
            // aapt resource value: 0x7f0200c3
            public const int common_signin_btn_icon_light = 2130837699;
            
            // aapt resource value: 0x7f0200c4
            public const int common_signin_btn_icon_normal_dark = 2130837700;
            
            // aapt resource value: 0x7f0200c5
            public const int common_signin_btn_icon_normal_light = 2130837701;
            
            // aapt resource value: 0x7f0200c6
            public const int common_signin_btn_icon_pressed_dark = 2130837702;
            
            // aapt resource value: 0x7f0200c7
            public const int common_signin_btn_icon_pressed_light = 2130837703;
            
            // aapt resource value: 0x7f0200c8
            public const int common_signin_btn_text_dark = 2130837704;
            
            // aapt resource value: 0x7f0200c9
            public const int common_signin_btn_text_disabled_dark = 2130837705;
            
            // aapt resource value: 0x7f0200ca
            public const int common_signin_btn_text_disabled_focus_dark = 2130837706;
            
            // aapt resource value: 0x7f0200cb
            public const int common_signin_btn_text_disabled_focus_light = 2130837707;
            
            // aapt resource value: 0x7f0200cc
            public const int common_signin_btn_text_disabled_light = 2130837708;
            
            // aapt resource value: 0x7f0200cd
            public const int common_signin_btn_text_focus_dark = 2130837709;
            
            // aapt resource value: 0x7f0200ce
            public const int common_signin_btn_text_focus_light = 2130837710;
            
            // aapt resource value: 0x7f0200cf
            public const int common_signin_btn_text_light = 2130837711;
            
            // aapt resource value: 0x7f0200d0
            public const int common_signin_btn_text_normal_dark = 2130837712;
            
            // aapt resource value: 0x7f0200d1
            public const int common_signin_btn_text_normal_light = 2130837713;
            
            // aapt resource value: 0x7f0200d2
            public const int common_signin_btn_text_pressed_dark = 2130837714;
            
            // aapt resource value: 0x7f0200d3
            public const int common_signin_btn_text_pressed_light = 2130837715;
            
            // aapt resource value: 0x7f0200d4
            public const int completed_icon_active = 2130837716;
            
            // aapt resource value: 0x7f0200d5
            public const int completed_spec_marker = 2130837717;
            
            // aapt resource value: 0x7f0200d6
            public const int create_background = 2130837718;
            
            // aapt resource value: 0x7f0200d7
            public const int create_nav = 2130837719;
            
            // aapt resource value: 0x7f0200d8
            public const int create_request = 2130837720;
            
            // aapt resource value: 0x7f0200d9
            public const int create_request_icon = 2130837721;
            
            // aapt resource value: 0x7f0200da
            public const int create_spec_button = 2130837722;
            
            // aapt resource value: 0x7f0200db
            public const int default_profile_pic = 2130837723;
            
            // aapt resource value: 0x7f0200dc
            public const int DeleteX = 2130837724;
            
            // aapt resource value: 0x7f0200dd
            public const int drawer_shadow_dark = 2130837725;
            
            // aapt resource value: 0x7f0200de
            public const int drawer_shadow_light = 2130837726;
            
            // aapt resource value: 0x7f0200df
            public const int empty_check = 2130837727;
            
            // aapt resource value: 0x7f0200e0
            public const int empty_circle = 2130837728;
            
            // aapt resource value: 0x7f0200e1
            public const int empty_request = 2130837729;
            
            // aapt resource value: 0x7f0200e2
            public const int empty_spec = 2130837730;
            
            // aapt resource value: 0x7f0200e3
            public const int facebook = 2130837731;
            
            // aapt resource value: 0x7f0200e4
            public const int facebook_active = 2130837732;
            
            // aapt resource value: 0x7f0200e5
            public const int facebook_active_old = 2130837733;
            
            // aapt resource value: 0x7f0200e6
            public const int facebook_background = 2130837734;
            
            // aapt resource value: 0x7f0200e7
            public const int facebook_ic = 2130837735;
            
            // aapt resource value: 0x7f0200e8
            public const int facebook_inactive = 2130837736;
            
            // aapt resource value: 0x7f0200e9
            public const int facebook_share_selector = 2130837737;
            
            // aapt resource value: 0x7f0200ea
            public const int findme_fab = 2130837738;
            
            // aapt resource value: 0x7f0200eb
            public const int full_border_background = 2130837739;
            
            // aapt resource value: 0x7f0200ec
            public const int full_check = 2130837740;
            
            // aapt resource value: 0x7f0200ed
            public const int full_circle = 2130837741;
            
            // aapt resource value: 0x7f0200ee
            public const int full_request = 2130837742;
            
            // aapt resource value: 0x7f0200ef
            public const int full_spec = 2130837743;
            
            // aapt resource value: 0x7f0200f0
            public const int getting_started_arrow = 2130837744;
            
            // aapt resource value: 0x7f0200f1
            public const int gradient_deals = 2130837745;
            
            // aapt resource value: 0x7f0200f2
            public const int half_request = 2130837746;
            
            // aapt resource value: 0x7f0200f3
            public const int half_spec = 2130837747;
            
            // aapt resource value: 0x7f0200f4
            public const int halfmoon = 2130837748;
            
            // aapt resource value: 0x7f0200f5
            public const int horozontal_arrow = 2130837749;
            
            // aapt resource value: 0x7f0200f6
            public const int ic_action_about = 2130837750;
            
            // aapt resource value: 0x7f0200f7
            public const int ic_action_accept = 2130837751;
            
            // aapt resource value: 0x7f0200f8
            public const int ic_action_attachment = 2130837752;
            
            // aapt resource value: 0x7f0200f9
            public const int ic_action_back = 2130837753;
            
            // aapt resource value: 0x7f0200fa
            public const int ic_action_bad = 2130837754;
            
            // aapt resource value: 0x7f0200fb
            public const int ic_action_camera = 2130837755;
            
            // aapt resource value: 0x7f0200fc
            public const int ic_action_cancel = 2130837756;
            
            // aapt resource value: 0x7f0200fd
            public const int ic_action_collapse = 2130837757;
            
            // aapt resource value: 0x7f0200fe
            public const int ic_action_crop = 2130837758;
            
            // aapt resource value: 0x7f0200ff
            public const int ic_action_directions = 2130837759;
            
            // aapt resource value: 0x7f020100
            public const int ic_action_discard = 2130837760;
            
            // aapt resource value: 0x7f020101
            public const int ic_action_download = 2130837761;
            
            // aapt resource value: 0x7f020102
            public const int ic_action_edit = 2130837762;
            
            // aapt resource value: 0x7f020103
            public const int ic_action_email = 2130837763;
            
            // aapt resource value: 0x7f020104
            public const int ic_action_event = 2130837764;
            
            // aapt resource value: 0x7f020105
            public const int ic_action_expand = 2130837765;
            
            // aapt resource value: 0x7f020106
            public const int ic_action_flash_automatic = 2130837766;
            
            // aapt resource value: 0x7f020107
            public const int ic_action_flash_off = 2130837767;
            
            // aapt resource value: 0x7f020108
            public const int ic_action_flash_on = 2130837768;
            
            // aapt resource value: 0x7f020109
            public const int ic_action_forward = 2130837769;
            
            // aapt resource value: 0x7f02010a
            public const int ic_action_full_screen = 2130837770;
            
            // aapt resource value: 0x7f02010b
            public const int ic_action_good = 2130837771;
            
            // aapt resource value: 0x7f02010c
            public const int ic_action_help = 2130837772;
            
            // aapt resource value: 0x7f02010d
            public const int ic_action_location_found = 2130837773;
            
            // aapt resource value: 0x7f02010e
            public const int ic_action_location_off = 2130837774;
            
            // aapt resource value: 0x7f02010f
            public const int ic_action_location_searching = 2130837775;
            
            // aapt resource value: 0x7f020110
            public const int ic_action_make_available_offline = 2130837776;
            
            // aapt resource value: 0x7f020111
            public const int ic_action_map = 2130837777;
            
            // aapt resource value: 0x7f020112
            public const int ic_action_mic = 2130837778;
            
            // aapt resource value: 0x7f020113
            public const int ic_action_new = 2130837779;
            
            // aapt resource value: 0x7f020114
            public const int ic_action_new_attachment = 2130837780;
            
            // aapt resource value: 0x7f020115
            public const int ic_action_new_email = 2130837781;
            
            // aapt resource value: 0x7f020116
            public const int ic_action_new_event = 2130837782;
            
            // aapt resource value: 0x7f020117
            public const int ic_action_new_picture = 2130837783;
            
            // aapt resource value: 0x7f020118
            public const int ic_action_next_item = 2130837784;
            
            // aapt resource value: 0x7f020119
            public const int ic_action_overflow = 2130837785;
            
            // aapt resource value: 0x7f02011a
            public const int ic_action_picture = 2130837786;
            
            // aapt resource value: 0x7f02011b
            public const int ic_action_place = 2130837787;
            
            // aapt resource value: 0x7f02011c
            public const int ic_action_previous_item = 2130837788;
            
            // aapt resource value: 0x7f02011d
            public const int ic_action_refresh = 2130837789;
            
            // aapt resource value: 0x7f02011e
            public const int ic_action_remove = 2130837790;
            
            // aapt resource value: 0x7f02011f
            public const int ic_action_reply = 2130837791;
            
            // aapt resource value: 0x7f020120
            public const int ic_action_save = 2130837792;
            
            // aapt resource value: 0x7f020121
            public const int ic_action_search = 2130837793;
            
            // aapt resource value: 0x7f020122
            public const int ic_action_send_now = 2130837794;
            
            // aapt resource value: 0x7f020123
            public const int ic_action_settings = 2130837795;
            
            // aapt resource value: 0x7f020124
            public const int ic_action_share = 2130837796;
            
            // aapt resource value: 0x7f020125
            public const int ic_action_time = 2130837797;
            
            // aapt resource value: 0x7f020126
            public const int ic_action_undo = 2130837798;
            
            // aapt resource value: 0x7f020127
            public const int ic_action_view_as_grid = 2130837799;
            
            // aapt resource value: 0x7f020128
            public const int ic_action_view_as_list = 2130837800;
            
            // aapt resource value: 0x7f020129
            public const int ic_complete_spec = 2130837801;
            
            // aapt resource value: 0x7f02012a
            public const int ic_completed_spec = 2130837802;
            
            // aapt resource value: 0x7f02012b
            public const int ic_drawer_dark = 2130837803;
            
            // aapt resource value: 0x7f02012c
            public const int ic_drawer_light = 2130837804;
            
            // aapt resource value: 0x7f02012d
            public const int ic_launcher = 2130837805;
            
            // aapt resource value: 0x7f02012e
            public const int ic_notification = 2130837806;
            
            // aapt resource value: 0x7f02012f
            public const int ic_plusone_medium_off_client = 2130837807;
            
            // aapt resource value: 0x7f020130
            public const int ic_plusone_small_off_client = 2130837808;
            
            // aapt resource value: 0x7f020131
            public const int ic_plusone_standard_off_client = 2130837809;
            
            // aapt resource value: 0x7f020132
            public const int ic_plusone_tall_off_client = 2130837810;
            
            // aapt resource value: 0x7f020133
            public const int ic_review_spec = 2130837811;
            
            // aapt resource value: 0x7f020134
            public const int Icon = 2130837812;
            
            // aapt resource value: 0x7f020135
            public const int icon_complete = 2130837813;
            
            // aapt resource value: 0x7f020136
            public const int icon_complete_small = 2130837814;
            
            // aapt resource value: 0x7f020137
            public const int icon_open = 2130837815;
            
            // aapt resource value: 0x7f020138
            public const int icon_open_small = 2130837816;
            
            // aapt resource value: 0x7f020139
            public const int instructional_background = 2130837817;
            
            // aapt resource value: 0x7f02013a
            public const int join_email = 2130837818;
            
            // aapt resource value: 0x7f02013b
            public const int join_facebook = 2130837819;
            
            // aapt resource value: 0x7f02013c
            public const int join_gmail = 2130837820;
            
            // aapt resource value: 0x7f02013d
            public const int joinemail_ru = 2130837821;
            
            // aapt resource value: 0x7f02013e
            public const int joinfacebook_ru = 2130837822;
            
            // aapt resource value: 0x7f02013f
            public const int joingoogle_ru = 2130837823;
            
            // aapt resource value: 0x7f020140
            public const int landing_one = 2130837824;
            
            // aapt resource value: 0x7f020141
            public const int landing_three = 2130837825;
            
            // aapt resource value: 0x7f020142
            public const int landing_two = 2130837826;
            
            // aapt resource value: 0x7f020143
            public const int landing_welcome = 2130837827;
            
            // aapt resource value: 0x7f020144
            public const int landing_welcome1 = 2130837828;
            
            // aapt resource value: 0x7f020145
            public const int landing_welcome2 = 2130837829;
            
            // aapt resource value: 0x7f020146
            public const int landing_welcome3 = 2130837830;
            
            // aapt resource value: 0x7f020147
            public const int line_2 = 2130837831;
            
            // aapt resource value: 0x7f020148
            public const int line_darkgrey_divider = 2130837832;
            
            // aapt resource value: 0x7f020149
            public const int line_horozontal = 2130837833;
            
            // aapt resource value: 0x7f02014a
            public const int line_upvote_divider = 2130837834;
            
            // aapt resource value: 0x7f02014b
            public const int line_white = 2130837835;
            
            // aapt resource value: 0x7f02014c
            public const int location = 2130837836;
            
            // aapt resource value: 0x7f02014d
            public const int location_balloon = 2130837837;
            
            // aapt resource value: 0x7f02014e
            public const int location_icon = 2130837838;
            
            // aapt resource value: 0x7f02014f
            public const int location_placeholder = 2130837839;
            
            // aapt resource value: 0x7f020150
            public const int logo_loading = 2130837840;
            
            // aapt resource value: 0x7f020151
            public const int logo_symbol = 2130837841;
            
            // aapt resource value: 0x7f020152
            public const int logo_wordmark = 2130837842;
            
            // aapt resource value: 0x7f020153
            public const int map = 2130837843;
            
            // aapt resource value: 0x7f020154
            public const int map_active = 2130837844;
            
            // aapt resource value: 0x7f020155
            public const int map_coaching_main = 2130837845;
            
            // aapt resource value: 0x7f020156
            public const int map_get_directions_background = 2130837846;
            
            // aapt resource value: 0x7f020157
            public const int map_rough = 2130837847;
            
            // aapt resource value: 0x7f020158
            public const int map_tutorial = 2130837848;
            
            // aapt resource value: 0x7f020159
            public const int mapoverlay = 2130837849;
            
            // aapt resource value: 0x7f02015a
            public const int marker_active = 2130837850;
            
            // aapt resource value: 0x7f02015b
            public const int marker_active_bar = 2130837851;
            
            // aapt resource value: 0x7f02015c
            public const int marker_active_other = 2130837852;
            
            // aapt resource value: 0x7f02015d
            public const int marker_active_park = 2130837853;
            
            // aapt resource value: 0x7f02015e
            public const int marker_active_question = 2130837854;
            
            // aapt resource value: 0x7f02015f
            public const int marker_active_restaurant = 2130837855;
            
            // aapt resource value: 0x7f020160
            public const int marker_bar = 2130837856;
            
            // aapt resource value: 0x7f020161
            public const int marker_detailed = 2130837857;
            
            // aapt resource value: 0x7f020162
            public const int marker_other = 2130837858;
            
            // aapt resource value: 0x7f020163
            public const int marker_park = 2130837859;
            
            // aapt resource value: 0x7f020164
            public const int marker_question = 2130837860;
            
            // aapt resource value: 0x7f020165
            public const int marker_restaurant = 2130837861;
            
            // aapt resource value: 0x7f020166
            public const int MeezerShutTheFrontDoor2 = 2130837862;
            
            // aapt resource value: 0x7f020167
            public const int mr_ic_audio_vol = 2130837863;
            
            // aapt resource value: 0x7f020168
            public const int mr_ic_media_route_connecting_holo_dark = 2130837864;
            
            // aapt resource value: 0x7f020169
            public const int mr_ic_media_route_connecting_holo_light = 2130837865;
            
            // aapt resource value: 0x7f02016a
            public const int mr_ic_media_route_disabled_holo_dark = 2130837866;
            
            // aapt resource value: 0x7f02016b
            public const int mr_ic_media_route_disabled_holo_light = 2130837867;
            
            // aapt resource value: 0x7f02016c
            public const int mr_ic_media_route_holo_dark = 2130837868;
            
            // aapt resource value: 0x7f02016d
            public const int mr_ic_media_route_holo_light = 2130837869;
            
            // aapt resource value: 0x7f02016e
            public const int mr_ic_media_route_off_holo_dark = 2130837870;
            
            // aapt resource value: 0x7f02016f
            public const int mr_ic_media_route_off_holo_light = 2130837871;
            
            // aapt resource value: 0x7f020170
            public const int mr_ic_media_route_on_0_holo_dark = 2130837872;
            
            // aapt resource value: 0x7f020171
            public const int mr_ic_media_route_on_0_holo_light = 2130837873;
            
            // aapt resource value: 0x7f020172
            public const int mr_ic_media_route_on_1_holo_dark = 2130837874;
            
            // aapt resource value: 0x7f020173
            public const int mr_ic_media_route_on_1_holo_light = 2130837875;
            
            // aapt resource value: 0x7f020174
            public const int mr_ic_media_route_on_2_holo_dark = 2130837876;
            
            // aapt resource value: 0x7f020175
            public const int mr_ic_media_route_on_2_holo_light = 2130837877;
            
            // aapt resource value: 0x7f020176
            public const int mr_ic_media_route_on_holo_dark = 2130837878;
            
            // aapt resource value: 0x7f020177
            public const int mr_ic_media_route_on_holo_light = 2130837879;
            
            // aapt resource value: 0x7f020178
            public const int myrequests = 2130837880;
            
            // aapt resource value: 0x7f020179
            public const int myrequests_active = 2130837881;
            
            // aapt resource value: 0x7f02017a
            public const int myrequests_rough = 2130837882;
            
            // aapt resource value: 0x7f02017b
            public const int myspecs = 2130837883;
            
            // aapt resource value: 0x7f02017c
            public const int myspecs_active = 2130837884;
            
            // aapt resource value: 0x7f02017d
            public const int myspecs_rough = 2130837885;
            
            // aapt resource value: 0x7f02017e
            public const int navigate = 2130837886;
            
            // aapt resource value: 0x7f02017f
            public const int navigation_action_background = 2130837887;
            
            // aapt resource value: 0x7f020180
            public const int nearby_comments = 2130837888;
            
            // aapt resource value: 0x7f020181
            public const int nearby_tab = 2130837889;
            
            // aapt resource value: 0x7f020182
            public const int nearby_tab_active = 2130837890;
            
            // aapt resource value: 0x7f020183
            public const int nearby_tutorial_check = 2130837891;
            
            // aapt resource value: 0x7f020184
            public const int new_content = 2130837892;
            
            // aapt resource value: 0x7f020185
            public const int notification_badge = 2130837893;
            
            // aapt resource value: 0x7f020186
            public const int notification_tab = 2130837894;
            
            // aapt resource value: 0x7f020187
            public const int notification_tab_active = 2130837895;
            
            // aapt resource value: 0x7f020188
            public const int one_request = 2130837896;
            
            // aapt resource value: 0x7f020189
            public const int one_spec = 2130837897;
            
            // aapt resource value: 0x7f02018a
            public const int open_map_icon_active = 2130837898;
            
            // aapt resource value: 0x7f02018b
            public const int open_spec_marker = 2130837899;
            
            // aapt resource value: 0x7f02018c
            public const int outline = 2130837900;
            
            // aapt resource value: 0x7f02018d
            public const int photo_balloon = 2130837901;
            
            // aapt resource value: 0x7f02018e
            public const int post_ballon_camera = 2130837902;
            
            // aapt resource value: 0x7f02018f
            public const int post_ballon_text = 2130837903;
            
            // aapt resource value: 0x7f020190
            public const int post_profile = 2130837904;
            
            // aapt resource value: 0x7f020191
            public const int post_spec_camera_button_selector = 2130837905;
            
            // aapt resource value: 0x7f020192
            public const int postspec = 2130837906;
            
            // aapt resource value: 0x7f020193
            public const int postspec_post_button_selector = 2130837907;
            
            // aapt resource value: 0x7f020194
            public const int postspec_restricted = 2130837908;
            
            // aapt resource value: 0x7f020195
            public const int powered_by_google_dark = 2130837909;
            
            // aapt resource value: 0x7f020196
            public const int powered_by_google_light = 2130837910;
            
            // aapt resource value: 0x7f020197
            public const int profile = 2130837911;
            
            // aapt resource value: 0x7f020198
            public const int profile_active = 2130837912;
            
            // aapt resource value: 0x7f020199
            public const int profile_background = 2130837913;
            
            // aapt resource value: 0x7f02019a
            public const int profile_default = 2130837914;
            
            // aapt resource value: 0x7f02019b
            public const int profile_rough = 2130837915;
            
            // aapt resource value: 0x7f02019c
            public const int profile_tab = 2130837916;
            
            // aapt resource value: 0x7f02019d
            public const int profile_tab_active = 2130837917;
            
            // aapt resource value: 0x7f02019e
            public const int rectangle_white = 2130837918;
            
            // aapt resource value: 0x7f02019f
            public const int refresh = 2130837919;
            
            // aapt resource value: 0x7f0201a0
            public const int refresh_button_background = 2130837920;
            
            // aapt resource value: 0x7f0201a1
            public const int refresh_fab = 2130837921;
            
            // aapt resource value: 0x7f0201a2
            public const int refresh_map = 2130837922;
            
            // aapt resource value: 0x7f0201a3
            public const int remove_x = 2130837923;
            
            // aapt resource value: 0x7f0201a4
            public const int request_arrow_spec_view = 2130837924;
            
            // aapt resource value: 0x7f0201a5
            public const int request_marker = 2130837925;
            
            // aapt resource value: 0x7f0201a6
            public const int retake_photo = 2130837926;
            
            // aapt resource value: 0x7f0201a7
            public const int right_caret = 2130837927;
            
            // aapt resource value: 0x7f0201a8
            public const int round_image_corners = 2130837928;
            
            // aapt resource value: 0x7f0201a9
            public const int settings = 2130837929;
            
            // aapt resource value: 0x7f0201aa
            public const int settings_ico = 2130837930;
            
            // aapt resource value: 0x7f0201ab
            public const int settings_icon = 2130837931;
            
            // aapt resource value: 0x7f0201ac
            public const int share_btn = 2130837932;
            
            // aapt resource value: 0x7f0201ad
            public const int slide1 = 2130837933;
            
            // aapt resource value: 0x7f0201ae
            public const int slide2 = 2130837934;
            
            // aapt resource value: 0x7f0201af
            public const int slide3 = 2130837935;
            
            // aapt resource value: 0x7f0201b0
            public const int slider1 = 2130837936;
            
            // aapt resource value: 0x7f0201b1
            public const int slider2 = 2130837937;
            
            // aapt resource value: 0x7f0201b2
            public const int slider3 = 2130837938;
            
            // aapt resource value: 0x7f0201b3
            public const int slider_logo = 2130837939;
            
            // aapt resource value: 0x7f0201b4
            public const int spark_bolt = 2130837940;
            
            // aapt resource value: 0x7f0201b5
            public const int spark_compass = 2130837941;
            
            // aapt resource value: 0x7f0201b6
            public const int spec_complete_card_answered_section = 2130837942;
            
            // aapt resource value: 0x7f0201b7
            public const int spec_complete_card_asked_section = 2130837943;
            
            // aapt resource value: 0x7f0201b8
            public const int spec_marker = 2130837944;
            
            // aapt resource value: 0x7f0201b9
            public const int galratec_logo_with_name = 2130837945;
            
            // aapt resource value: 0x7f0201ba
            public const int galratec_logo_with_name_small = 2130837946;
            
            // aapt resource value: 0x7f0201bb
            public const int galratec_splash = 2130837947;
            
            // aapt resource value: 0x7f0201bc
            public const int GalratecSquareHiRes_05 = 2130837948;
            
            // aapt resource value: 0x7f0201bd
            public const int splash = 2130837949;
            
            // aapt resource value: 0x7f0201be
            public const int square_white = 2130837950;
            
            // aapt resource value: 0x7f0201bf
            public const int tab_bar_background = 2130837951;
            
            // aapt resource value: 0x7f0201c0
            public const int tab_bar_background_selected = 2130837952;
            
            // aapt resource value: 0x7f0201c1
            public const int tab_bar_background_selected_pressed = 2130837953;
            
            // aapt resource value: 0x7f0201c2
            public const int take_photo_button = 2130837954;
            
            // aapt resource value: 0x7f0201c3
            public const int taptodismiss = 2130837955;
            
            // aapt resource value: 0x7f0201c4
            public const int teleport = 2130837956;
            
            // aapt resource value: 0x7f0201c5
            public const int teleport_empty = 2130837957;
            
            // aapt resource value: 0x7f0201c6
            public const int telescope_notifications = 2130837958;
            
            // aapt resource value: 0x7f0201c7
            public const int third_request = 2130837959;
            
            // aapt resource value: 0x7f0201c8
            public const int third_spec = 2130837960;
            
            // aapt resource value: 0x7f0201c9
            public const int trending = 2130837961;
            
            // aapt resource value: 0x7f0201ca
            public const int trending_active = 2130837962;
            
            // aapt resource value: 0x7f0201cb
            public const int trending_places = 2130837963;
            
            // aapt resource value: 0x7f0201cc
            public const int trending_rough = 2130837964;
            
            // aapt resource value: 0x7f0201cd
            public const int trending_swipe_tutorial = 2130837965;
            
            // aapt resource value: 0x7f0201ce
            public const int trending_tut = 2130837966;
            
            // aapt resource value: 0x7f0201cf
            public const int trending_upvote_balloon = 2130837967;
            
            // aapt resource value: 0x7f0201d0
            public const int twitter = 2130837968;
            
            // aapt resource value: 0x7f0201d1
            public const int twitter_active = 2130837969;
            
            // aapt resource value: 0x7f0201d2
            public const int twitter_active_old = 2130837970;
            
            // aapt resource value: 0x7f0201d3
            public const int twitter_inactive = 2130837971;
            
            // aapt resource value: 0x7f0201d4
            public const int twitter_share_selector = 2130837972;
            
            // aapt resource value: 0x7f0201d5
            public const int upvote = 2130837973;
            
            // aapt resource value: 0x7f0201d6
            public const int upvote_active = 2130837974;
            
            // aapt resource value: 0x7f0201d7
            public const int upvote_arrow_big = 2130837975;
            
            // aapt resource value: 0x7f0201d8
            public const int upvote_arrow_big_gray = 2130837976;
            
            // aapt resource value: 0x7f0201d9
            public const int upvote_arrow_small = 2130837977;
            
            // aapt resource value: 0x7f0201da
            public const int upvote_arrow_small_gray = 2130837978;
            
            // aapt resource value: 0x7f0201db
            public const int upvote_inactive = 2130837979;
            
            // aapt resource value: 0x7f0201dc
            public const int upvote_profile = 2130837980;
            
            // aapt resource value: 0x7f0201dd
            public const int upvote_spec_active = 2130837981;
            
            // aapt resource value: 0x7f0201de
            public const int upvote_spec_inactive = 2130837982;
            
            // aapt resource value: 0x7f0201df
            public const int upvote_statistic = 2130837983;
            
            // aapt resource value: 0x7f0201e0
            public const int upvote_vertical_background = 2130837984;
            
            // aapt resource value: 0x7f0201e1
            public const int upvote_vertical_background_active = 2130837985;
            
            // aapt resource value: 0x7f0201e2
            public const int upvote_vertical_background_inactive = 2130837986;
            
            // aapt resource value: 0x7f0201e3
            public const int user = 2130837987;
            
            // aapt resource value: 0x7f0201e4
            public const int vertical_arrow = 2130837988;
            
            // aapt resource value: 0x7f0201e5
            public const int vertical_arrow_gray = 2130837989;
            
            // aapt resource value: 0x7f0201e6
            public const int view_page_header_background = 2130837990;
            
            // aapt resource value: 0x7f0201e7
            public const int ZoidbergHeadshot = 2130837991;
            
            // aapt resource value: 0x7f0201e8
            public const int ZoidbergScream = 2130837992;
            
            // aapt resource value: 0x7f0201ea
            public const int startup_2 = 2130837994;
            
            // aapt resource value: 0x7f0201eb
            public const int startup_3 = 2130837995;
            
            // aapt resource value: 0x7f0201ec
            public const int startup_4 = 2130837996;
            
            // aapt resource value: 0x7f0201ed
            public const int NoAvatar_Icon = 2130837997;
            
            // aapt resource value: 0x7f0201ee
            public const int spinner = 2130837998;
            
            // aapt resource value: 0x7f0201ef
            public const int note = 2130837999;
            
            // aapt resource value: 0x7f0201f0
            public const int sadface = 2130838000;
            
            // aapt resource value: 0x7f0201f1
            public const int newnav_trending = 2130838001;
            
            // aapt resource value: 0x7f0201f2
            public const int newnav_specs = 2130838002;
            
            // aapt resource value: 0x7f0201f3
            public const int emptynav_map = 2130838003;
            
            // aapt resource value: 0x7f0201f4
            public const int emptynav_needs = 2130838004;
            
            // aapt resource value: 0x7f0201f5
            public const int newnav_profile = 2130838005;
            
            // aapt resource value: 0x7f0201f6
            public const int newcardshadow = 2130838006;
            
            // aapt resource value: 0x7f0201f7
            public const int ic_drawer = 2130838007;
            
            // aapt resource value: 0x7f0201f8
            public const int refresh_magnify_pink = 2130838008;
            
            // aapt resource value: 0x7f0201f9
            public const int upvote_button_active_background = 2130838009;
            
            // aapt resource value: 0x7f0201fa
            public const int first_of_upvote_icon = 2130838010;
            
            // aapt resource value: 0x7f0201fb
            public const int upvote_button_background = 2130838011;
            
            // aapt resource value: 0x7f0201fc
            public const int orange_up_carrot_icon = 2130838012;
            
            // aapt resource value: 0x7f0201fd
            public const int pin_map_detail = 2130838013;
            
            // aapt resource value: 0x7f0201fe
            public const int upvote_has_voted = 2130838014;
            
            // aapt resource value: 0x7f0201ff
            public const int upvote_can_vote = 2130838015;
            
            // aapt resource value: 0x7f020200
            public const int facebook_on = 2130838016;
            
            // aapt resource value: 0x7f020201
            public const int facebook_off = 2130838017;
            
            // aapt resource value: 0x7f020202
            public const int twitter_on = 2130838018;
            
            // aapt resource value: 0x7f020203
            public const int twitter_off = 2130838019;
            
            // aapt resource value: 0x7f020204
            public const int btn_action_envelope_active = 2130838020;
            
            // aapt resource value: 0x7f020205
            public const int btn_action_envelope_inactive = 2130838021;
            
            // aapt resource value: 0x7f020206
            public const int IcSpec48 = 2130838022;
            
            // aapt resource value: 0x7f020207
            public const int GalratecRound256x256 = 2130838023;
            
            // aapt resource value: 0x7f020208
            public const int GalratecRound = 2130838024;
            
            // aapt resource value: 0x7f020209
            public const int UpVoteButtonLandscapeLarge = 2130838025;
            
            // aapt resource value: 0x7f02020a
            public const int action_post_new_1px = 2130838026;
            
            // aapt resource value: 0x7f02020b
            public const int action_comment_bubble_1px = 2130838027;
            
            // aapt resource value: 0x7f02020c
            public const int StatusOpen = 2130838028;
            
            // aapt resource value: 0x7f02020d
            public const int StatusClosed = 2130838029;
            
            // aapt resource value: 0x7f02020e
            public const int marker_open_white = 2130838030;
            
            // aapt resource value: 0x7f02020f
            public const int marker_open_red = 2130838031;
            
            // aapt resource value: 0x7f020210
            public const int marker_park_white = 2130838032;
            
            // aapt resource value: 0x7f020211
            public const int marker_park_red = 2130838033;
            
            // aapt resource value: 0x7f020212
            public const int marker_bar_white = 2130838034;
            
            // aapt resource value: 0x7f020213
            public const int marker_bar_red = 2130838035;
            
            // aapt resource value: 0x7f020214
            public const int marker_restaurant_white = 2130838036;
            
            // aapt resource value: 0x7f020215
            public const int maker_restaurant_red = 2130838037;
            
            // aapt resource value: 0x7f020216
            public const int marker_completed_spec_white = 2130838038;
            
            // aapt resource value: 0x7f020217
            public const int marker_completed_spec_red = 2130838039;
            
            // aapt resource value: 0x7f020218
            public const int logo = 2130838040;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7f0c009a
            public const int BackButton = 2131493018;
            
            // aapt resource value: 0x7f0c0174
            public const int ChangeImageTextView = 2131493236;
            
            // aapt resource value: 0x7f0c0173
            public const int ChangeImageView = 2131493235;
            
            // aapt resource value: 0x7f0c0176
            public const int EditHandleTextView = 2131493238;
            
            // aapt resource value: 0x7f0c0159
            public const int Email = 2131493209;
            
            // aapt resource value: 0x7f0c009e
            public const int ExistingAccountButton = 2131493022;
            
            // aapt resource value: 0x7f0c0146
            public const int ExistingPhotoButton = 2131493190;
            
            // aapt resource value: 0x7f0c0155
            public const int Firstname = 2131493205;
            
            // aapt resource value: 0x7f0c009b
            public const int ForgotPasswordButton = 2131493019;
            
            // aapt resource value: 0x7f0c0177
            public const int HandleEditText = 2131493239;
            
            // aapt resource value: 0x7f0c0157
            public const int Lastname = 2131493207;
            
            // aapt resource value: 0x7f0c0098
            public const int LoginButton = 2131493016;
            
            // aapt resource value: 0x7f0c0007
            public const int MvxBindableListItemTagUnique = 2131492871;
            
            // aapt resource value: 0x7f0c0006
            public const int MvxBindingTagUnique = 2131492870;
            
            // aapt resource value: 0x7f0c0094
            public const int PostButton = 2131493012;
            
            // aapt resource value: 0x7f0c0154
            public const int Profile = 2131493204;
            
            // aapt resource value: 0x7f0c0172
            public const int ProfileImageView = 2131493234;
            
            // aapt resource value: 0x7f0c0175
            public const int RemoveHandleImageView = 2131493237;
            
            // aapt resource value: 0x7f0c00a3
            public const int ResetPasswordButton = 2131493027;
            
            // aapt resource value: 0x7f0c0171
            public const int RootLinearLayout = 2131493233;
            
            // aapt resource value: 0x7f0c0178
            public const int SaveButton = 2131493240;
            
            // aapt resource value: 0x7f0c0145
            public const int TakePhotoButton = 2131493189;
            
            // aapt resource value: 0x7f0c0095
            public const int WelcomeCaption = 2131493013;
            
            // aapt resource value: 0x7f0c01e8
            public const int actionPost = 2131493352;
            
            // aapt resource value: 0x7f0c01ea
            public const int actionRetake = 2131493354;
            
            // aapt resource value: 0x7f0c0032
            public const int action_bar = 2131492914;
            
            // aapt resource value: 0x7f0c0001
            public const int action_bar_activity_content = 2131492865;
            
            // aapt resource value: 0x7f0c0031
            public const int action_bar_container = 2131492913;
            
            // aapt resource value: 0x7f0c0035
            public const int action_bar_overlay_layout = 2131492917;
            
            // aapt resource value: 0x7f0c0030
            public const int action_bar_root = 2131492912;
            
            // aapt resource value: 0x7f0c0039
            public const int action_bar_subtitle = 2131492921;
            
            // aapt resource value: 0x7f0c0038
            public const int action_bar_title = 2131492920;
            
            // aapt resource value: 0x7f0c0033
            public const int action_context_bar = 2131492915;
            
            // aapt resource value: 0x7f0c0002
            public const int action_menu_divider = 2131492866;
            
            // aapt resource value: 0x7f0c0003
            public const int action_menu_presenter = 2131492867;
            
            // aapt resource value: 0x7f0c003a
            public const int action_mode_close_button = 2131492922;
            
            // aapt resource value: 0x7f0c01e9
            public const int action_refresh = 2131493353;
            
            // aapt resource value: 0x7f0c003b
            public const int activity_chooser_view_content = 2131492923;
            
            // aapt resource value: 0x7f0c0011
            public const int always = 2131492881;
            
            // aapt resource value: 0x7f0c00b9
            public const int authButton = 2131493049;
            
            // aapt resource value: 0x7f0c0018
            public const int beginning = 2131492888;
            
            // aapt resource value: 0x7f0c0028
            public const int book_now = 2131492904;
            
            // aapt resource value: 0x7f0c00de
            public const int buttonAction = 2131493086;
            
            // aapt resource value: 0x7f0c0116
            public const int buttonAddComment = 2131493142;
            
            // aapt resource value: 0x7f0c01bd
            public const int buttonAddNotes = 2131493309;
            
            // aapt resource value: 0x7f0c01be
            public const int buttonComplete = 2131493310;
            
            // aapt resource value: 0x7f0c01b2
            public const int buttonCompleteVote = 2131493298;
            
            // aapt resource value: 0x7f0c00e4
            public const int buttonCreatePost = 2131493092;
            
            // aapt resource value: 0x7f0c0062
            public const int buttonCreateSpec = 2131492962;
            
            // aapt resource value: 0x7f0c0126
            public const int buttonDeletePicture = 2131493158;
            
            // aapt resource value: 0x7f0c0123
            public const int buttonFacebook = 2131493155;
            
            // aapt resource value: 0x7f0c005e
            public const int buttonFacebookLoginUser = 2131492958;
            
            // aapt resource value: 0x7f0c0185
            public const int buttonFindMe = 2131493253;
            
            // aapt resource value: 0x7f0c00b6
            public const int buttonJoinEmail = 2131493046;
            
            // aapt resource value: 0x7f0c00b8
            public const int buttonJoinFacebook = 2131493048;
            
            // aapt resource value: 0x7f0c00b7
            public const int buttonJoinGmail = 2131493047;
            
            // aapt resource value: 0x7f0c0061
            public const int buttonLoadRecent = 2131492961;
            
            // aapt resource value: 0x7f0c005f
            public const int buttonLoginUser = 2131492959;
            
            // aapt resource value: 0x7f0c0060
            public const int buttonLogoutUser = 2131492960;
            
            // aapt resource value: 0x7f0c00bc
            public const int buttonPost = 2131493052;
            
            // aapt resource value: 0x7f0c0187
            public const int buttonRefresh = 2131493255;
            
            // aapt resource value: 0x7f0c016e
            public const int buttonRoulette = 2131493230;
            
            // aapt resource value: 0x7f0c0105
            public const int buttonTagAPlace = 2131493125;
            
            // aapt resource value: 0x7f0c0120
            public const int buttonTakePicture = 2131493152;
            
            // aapt resource value: 0x7f0c00e3
            public const int buttonTeleport = 2131493091;
            
            // aapt resource value: 0x7f0c00fc
            public const int buttonTryAgain = 2131493116;
            
            // aapt resource value: 0x7f0c0122
            public const int buttonTwitter = 2131493154;
            
            // aapt resource value: 0x7f0c01b7
            public const int buttonViewVote = 2131493303;
            
            // aapt resource value: 0x7f0c00d3
            public const int buttonVote = 2131493075;
            
            // aapt resource value: 0x7f0c0024
            public const int buyButton = 2131492900;
            
            // aapt resource value: 0x7f0c0029
            public const int buy_now = 2131492905;
            
            // aapt resource value: 0x7f0c002a
            public const int buy_with_google = 2131492906;
            
            // aapt resource value: 0x7f0c015f
            public const int cbCommentEmailNotifications = 2131493215;
            
            // aapt resource value: 0x7f0c0161
            public const int cbCommentPushNotifications = 2131493217;
            
            // aapt resource value: 0x7f0c0165
            public const int cbNearbyPushNotifications = 2131493221;
            
            // aapt resource value: 0x7f0c0163
            public const int cbUpvotePushNotifications = 2131493219;
            
            // aapt resource value: 0x7f0c0092
            public const int charsLeftText = 2131493010;
            
            // aapt resource value: 0x7f0c0043
            public const int checkbox = 2131492931;
            
            // aapt resource value: 0x7f0c002b
            public const int classic = 2131492907;
            
            // aapt resource value: 0x7f0c0012
            public const int collapseActionView = 2131492882;
            
            // aapt resource value: 0x7f0c0077
            public const int com_facebook_body_frame = 2131492983;
            
            // aapt resource value: 0x7f0c0079
            public const int com_facebook_button_xout = 2131492985;
            
            // aapt resource value: 0x7f0c0067
            public const int com_facebook_login_activity_progress_bar = 2131492967;
            
            // aapt resource value: 0x7f0c0066
            public const int com_facebook_picker_activity_circle = 2131492966;
            
            // aapt resource value: 0x7f0c0069
            public const int com_facebook_picker_checkbox = 2131492969;
            
            // aapt resource value: 0x7f0c006d
            public const int com_facebook_picker_checkbox_stub = 2131492973;
            
            // aapt resource value: 0x7f0c0071
            public const int com_facebook_picker_divider = 2131492977;
            
            // aapt resource value: 0x7f0c0070
            public const int com_facebook_picker_done_button = 2131492976;
            
            // aapt resource value: 0x7f0c006a
            public const int com_facebook_picker_image = 2131492970;
            
            // aapt resource value: 0x7f0c006e
            public const int com_facebook_picker_list_section_header = 2131492974;
            
            // aapt resource value: 0x7f0c0065
            public const int com_facebook_picker_list_view = 2131492965;
            
            // aapt resource value: 0x7f0c006b
            public const int com_facebook_picker_profile_pic_stub = 2131492971;
            
            // aapt resource value: 0x7f0c0068
            public const int com_facebook_picker_row_activity_circle = 2131492968;
            
            // aapt resource value: 0x7f0c0076
            public const int com_facebook_picker_search_text = 2131492982;
            
            // aapt resource value: 0x7f0c006c
            public const int com_facebook_picker_title = 2131492972;
            
            // aapt resource value: 0x7f0c0073
            public const int com_facebook_picker_title_bar = 2131492979;
            
            // aapt resource value: 0x7f0c0072
            public const int com_facebook_picker_title_bar_stub = 2131492978;
            
            // aapt resource value: 0x7f0c006f
            public const int com_facebook_picker_top_bar = 2131492975;
            
            // aapt resource value: 0x7f0c0075
            public const int com_facebook_search_bar_view = 2131492981;
            
            // aapt resource value: 0x7f0c007b
            public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131492987;
            
            // aapt resource value: 0x7f0c007a
            public const int com_facebook_tooltip_bubble_view_text_body = 2131492986;
            
            // aapt resource value: 0x7f0c0078
            public const int com_facebook_tooltip_bubble_view_top_pointer = 2131492984;
            
            // aapt resource value: 0x7f0c007e
            public const int com_facebook_usersettingsfragment_login_button = 2131492990;
            
            // aapt resource value: 0x7f0c007c
            public const int com_facebook_usersettingsfragment_logo_image = 2131492988;
            
            // aapt resource value: 0x7f0c007d
            public const int com_facebook_usersettingsfragment_profile_name = 2131492989;
            
            // aapt resource value: 0x7f0c003e
            public const int default_activity_button = 2131492926;
            
            // aapt resource value: 0x7f0c0016
            public const int dialog = 2131492886;
            
            // aapt resource value: 0x7f0c000b
            public const int disableHome = 2131492875;
            
            // aapt resource value: 0x7f0c005b
            public const int drawerLayout = 2131492955;
            
            // aapt resource value: 0x7f0c0017
            public const int dropdown = 2131492887;
            
            // aapt resource value: 0x7f0c0046
            public const int edit_query = 2131492934;
            
            // aapt resource value: 0x7f0c0096
            public const int emailEditText = 2131493014;
            
            // aapt resource value: 0x7f0c0019
            public const int end = 2131492889;
            
            // aapt resource value: 0x7f0c003c
            public const int expand_activities_button = 2131492924;
            
            // aapt resource value: 0x7f0c0042
            public const int expanded_menu = 2131492930;
            
            // aapt resource value: 0x7f0c00a1
            public const int feedSwipeHelpBalloon = 2131493025;
            
            // aapt resource value: 0x7f0c00a2
            public const int feedUpvoteHelpBalloon = 2131493026;
            
            // aapt resource value: 0x7f0c0099
            public const int frameLayout1 = 2131493017;
            
            // aapt resource value: 0x7f0c0087
            public const int frameLayout2 = 2131492999;
            
            // aapt resource value: 0x7f0c002c
            public const int grayscale = 2131492908;
            
            // aapt resource value: 0x7f0c001f
            public const int holo_dark = 2131492895;
            
            // aapt resource value: 0x7f0c0020
            public const int holo_light = 2131492896;
            
            // aapt resource value: 0x7f0c0000
            public const int home = 2131492864;
            
            // aapt resource value: 0x7f0c000c
            public const int homeAsUp = 2131492876;
            
            // aapt resource value: 0x7f0c001c
            public const int hybrid = 2131492892;
            
            // aapt resource value: 0x7f0c0040
            public const int icon = 2131492928;
            
            // aapt resource value: 0x7f0c00db
            public const int iconAddress = 2131493083;
            
            // aapt resource value: 0x7f0c0198
            public const int iconCompleteDistance = 2131493272;
            
            // aapt resource value: 0x7f0c0196
            public const int iconCompleteTime = 2131493270;
            
            // aapt resource value: 0x7f0c01b1
            public const int iconCompletetime = 2131493297;
            
            // aapt resource value: 0x7f0c01b6
            public const int iconDViewistance = 2131493302;
            
            // aapt resource value: 0x7f0c00ca
            public const int iconDistance = 2131493066;
            
            // aapt resource value: 0x7f0c00c9
            public const int iconTime = 2131493065;
            
            // aapt resource value: 0x7f0c01a4
            public const int iconViewDistance = 2131493284;
            
            // aapt resource value: 0x7f0c01a2
            public const int iconViewTime = 2131493282;
            
            // aapt resource value: 0x7f0c00cc
            public const int iconVote = 2131493068;
            
            // aapt resource value: 0x7f0c0013
            public const int ifRoom = 2131492883;
            
            // aapt resource value: 0x7f0c003d
            public const int image = 2131492925;
            
            // aapt resource value: 0x7f0c0144
            public const int imageAction = 2131493188;
            
            // aapt resource value: 0x7f0c0143
            public const int imageActionBackground = 2131493187;
            
            // aapt resource value: 0x7f0c00b3
            public const int imageBackground = 2131493043;
            
            // aapt resource value: 0x7f0c00b0
            public const int imageBottom = 2131493040;
            
            // aapt resource value: 0x7f0c01a9
            public const int imageCoachingMain = 2131493289;
            
            // aapt resource value: 0x7f0c01ae
            public const int imageCoachingOverlay = 2131493294;
            
            // aapt resource value: 0x7f0c0058
            public const int imageCodeCorrect = 2131492952;
            
            // aapt resource value: 0x7f0c00f3
            public const int imageComment = 2131493107;
            
            // aapt resource value: 0x7f0c0082
            public const int imageCommentByProfile = 2131492994;
            
            // aapt resource value: 0x7f0c0115
            public const int imageCommentProfile = 2131493141;
            
            // aapt resource value: 0x7f0c019a
            public const int imageCompleteButton = 2131493274;
            
            // aapt resource value: 0x7f0c0193
            public const int imageCompleteRequester = 2131493267;
            
            // aapt resource value: 0x7f0c00d2
            public const int imageCompleter = 2131493074;
            
            // aapt resource value: 0x7f0c0125
            public const int imageCompletion = 2131493157;
            
            // aapt resource value: 0x7f0c0127
            public const int imageCompletionHelpBalloon = 2131493159;
            
            // aapt resource value: 0x7f0c018d
            public const int imageCreateDivider = 2131493261;
            
            // aapt resource value: 0x7f0c01ad
            public const int imageCreateRequest = 2131493293;
            
            // aapt resource value: 0x7f0c018e
            public const int imageCreateRequester = 2131493262;
            
            // aapt resource value: 0x7f0c01ac
            public const int imageCreateSpec = 2131493292;
            
            // aapt resource value: 0x7f0c00ef
            public const int imageCreatedBy = 2131493103;
            
            // aapt resource value: 0x7f0c00a6
            public const int imageDetail = 2131493030;
            
            // aapt resource value: 0x7f0c01ce
            public const int imageDivider = 2131493326;
            
            // aapt resource value: 0x7f0c01d7
            public const int imageGetStartedArrow = 2131493335;
            
            // aapt resource value: 0x7f0c00fd
            public const int imageInitiator = 2131493117;
            
            // aapt resource value: 0x7f0c01dd
            public const int imageLocationMarker = 2131493341;
            
            // aapt resource value: 0x7f0c0053
            public const int imageLogo = 2131492947;
            
            // aapt resource value: 0x7f0c01cc
            public const int imageLogoBolt = 2131493324;
            
            // aapt resource value: 0x7f0c01cb
            public const int imageLogoCompass = 2131493323;
            
            // aapt resource value: 0x7f0c00e5
            public const int imageMain = 2131493093;
            
            // aapt resource value: 0x7f0c00f6
            public const int imageNavigate = 2131493110;
            
            // aapt resource value: 0x7f0c00fe
            public const int imageNotificationBadge = 2131493118;
            
            // aapt resource value: 0x7f0c01d0
            public const int imagePositionCircle0 = 2131493328;
            
            // aapt resource value: 0x7f0c01d1
            public const int imagePositionCircle1 = 2131493329;
            
            // aapt resource value: 0x7f0c01d2
            public const int imagePositionCircle2 = 2131493330;
            
            // aapt resource value: 0x7f0c01d3
            public const int imagePositionCircle3 = 2131493331;
            
            // aapt resource value: 0x7f0c0141
            public const int imagePost = 2131493185;
            
            // aapt resource value: 0x7f0c0109
            public const int imagePostImage = 2131493129;
            
            // aapt resource value: 0x7f0c01bf
            public const int imagePreview = 2131493311;
            
            // aapt resource value: 0x7f0c01c6
            public const int imageRequestArrow = 2131493318;
            
            // aapt resource value: 0x7f0c00cf
            public const int imageRequestLink = 2131493071;
            
            // aapt resource value: 0x7f0c011d
            public const int imageRequestSpecDivider = 2131493149;
            
            // aapt resource value: 0x7f0c00c6
            public const int imageRequester = 2131493062;
            
            // aapt resource value: 0x7f0c011f
            public const int imageShareDividerBottom = 2131493151;
            
            // aapt resource value: 0x7f0c0108
            public const int imageShareOnFacebook = 2131493128;
            
            // aapt resource value: 0x7f0c0107
            public const int imageShareOnTwitter = 2131493127;
            
            // aapt resource value: 0x7f0c01d9
            public const int imageSlider = 2131493337;
            
            // aapt resource value: 0x7f0c01da
            public const int imageGalratec = 2131493338;
            
            // aapt resource value: 0x7f0c01bb
            public const int imageStatus = 2131493307;
            
            // aapt resource value: 0x7f0c01c4
            public const int imageStatusComplete = 2131493316;
            
            // aapt resource value: 0x7f0c01c9
            public const int imageStatusRequest = 2131493321;
            
            // aapt resource value: 0x7f0c00d0
            public const int imageSubmittal = 2131493072;
            
            // aapt resource value: 0x7f0c0106
            public const int imageTagAPlace = 2131493126;
            
            // aapt resource value: 0x7f0c0121
            public const int imageTakeAPictureHelpBalloon = 2131493153;
            
            // aapt resource value: 0x7f0c010a
            public const int imageTakePicture = 2131493130;
            
            // aapt resource value: 0x7f0c01aa
            public const int imageTapToDismiss = 2131493290;
            
            // aapt resource value: 0x7f0c00af
            public const int imageTeleport = 2131493039;
            
            // aapt resource value: 0x7f0c01de
            public const int imageTrendingPlaces = 2131493342;
            
            // aapt resource value: 0x7f0c00d6
            public const int imageUpvoteArrow = 2131493078;
            
            // aapt resource value: 0x7f0c00d7
            public const int imageUpvoteDivider = 2131493079;
            
            // aapt resource value: 0x7f0c005c
            public const int imageView1 = 2131492956;
            
            // aapt resource value: 0x7f0c0131
            public const int imageView2 = 2131493169;
            
            // aapt resource value: 0x7f0c019f
            public const int imageViewCompleter = 2131493279;
            
            // aapt resource value: 0x7f0c01b4
            public const int imageViewSpec = 2131493300;
            
            // aapt resource value: 0x7f0c019e
            public const int imageViewSubmittal = 2131493278;
            
            // aapt resource value: 0x7f0c01cd
            public const int imageWordmark = 2131493325;
            
            // aapt resource value: 0x7f0c015b
            public const int ivImageProfile = 2131493211;
            
            // aapt resource value: 0x7f0c0139
            public const int ivProfileImage = 2131493177;
            
            // aapt resource value: 0x7f0c0052
            public const int ivSettings = 2131492946;
            
            // aapt resource value: 0x7f0c002e
            public const int large = 2131492910;
            
            // aapt resource value: 0x7f0c013d
            public const int layoutActivityHeading = 2131493181;
            
            // aapt resource value: 0x7f0c0114
            public const int layoutAddComment = 2131493140;
            
            // aapt resource value: 0x7f0c00da
            public const int layoutAddressGroup = 2131493082;
            
            // aapt resource value: 0x7f0c01ca
            public const int layoutAnswered = 2131493322;
            
            // aapt resource value: 0x7f0c00ee
            public const int layoutAsked = 2131493102;
            
            // aapt resource value: 0x7f0c00b2
            public const int layoutBackground1 = 2131493042;
            
            // aapt resource value: 0x7f0c00b5
            public const int layoutBackground2 = 2131493045;
            
            // aapt resource value: 0x7f0c01bc
            public const int layoutBottomButtons = 2131493308;
            
            // aapt resource value: 0x7f0c00a9
            public const int layoutBottomCard = 2131493033;
            
            // aapt resource value: 0x7f0c017a
            public const int layoutBottomFrame = 2131493242;
            
            // aapt resource value: 0x7f0c01d8
            public const int layoutBottomTapZone = 2131493336;
            
            // aapt resource value: 0x7f0c00ec
            public const int layoutCardBody = 2131493100;
            
            // aapt resource value: 0x7f0c00f2
            public const int layoutComment = 2131493106;
            
            // aapt resource value: 0x7f0c017e
            public const int layoutCompleteButton = 2131493246;
            
            // aapt resource value: 0x7f0c017f
            public const int layoutCompleteButtonImage = 2131493247;
            
            // aapt resource value: 0x7f0c0180
            public const int layoutCompleteButtonText = 2131493248;
            
            // aapt resource value: 0x7f0c0191
            public const int layoutCompleteGroup = 2131493265;
            
            // aapt resource value: 0x7f0c0192
            public const int layoutCompleteRequest = 2131493266;
            
            // aapt resource value: 0x7f0c0195
            public const int layoutCompleteTimeAndLocation = 2131493269;
            
            // aapt resource value: 0x7f0c019b
            public const int layoutCompleteUpvote = 2131493275;
            
            // aapt resource value: 0x7f0c00ce
            public const int layoutCompletion = 2131493070;
            
            // aapt resource value: 0x7f0c0100
            public const int layoutContent = 2131493120;
            
            // aapt resource value: 0x7f0c018f
            public const int layoutCreateBottomRight = 2131493263;
            
            // aapt resource value: 0x7f0c018b
            public const int layoutCreateGroup = 2131493259;
            
            // aapt resource value: 0x7f0c01ab
            public const int layoutCreateOptions = 2131493291;
            
            // aapt resource value: 0x7f0c017c
            public const int layoutCreatedByCard = 2131493244;
            
            // aapt resource value: 0x7f0c014c
            public const int layoutCurrentLocation = 2131493196;
            
            // aapt resource value: 0x7f0c01dc
            public const int layoutCurrentLocationTitle = 2131493340;
            
            // aapt resource value: 0x7f0c014a
            public const int layoutCurrentTitle = 2131493194;
            
            // aapt resource value: 0x7f0c0184
            public const int layoutFindMe = 2131493252;
            
            // aapt resource value: 0x7f0c011a
            public const int layoutGetDirections = 2131493146;
            
            // aapt resource value: 0x7f0c01d5
            public const int layoutGetStarted = 2131493333;
            
            // aapt resource value: 0x7f0c010d
            public const int layoutImage = 2131493133;
            
            // aapt resource value: 0x7f0c01a8
            public const int layoutInstructionOverlay = 2131493288;
            
            // aapt resource value: 0x7f0c0059
            public const int layoutJoin = 2131492953;
            
            // aapt resource value: 0x7f0c010c
            public const int layoutLinearTop = 2131493132;
            
            // aapt resource value: 0x7f0c0152
            public const int layoutList = 2131493202;
            
            // aapt resource value: 0x7f0c0104
            public const int layoutLocation = 2131493124;
            
            // aapt resource value: 0x7f0c007f
            public const int layoutMain = 2131492991;
            
            // aapt resource value: 0x7f0c0148
            public const int layoutNameAndDistance = 2131493192;
            
            // aapt resource value: 0x7f0c00dd
            public const int layoutNavigationAction = 2131493085;
            
            // aapt resource value: 0x7f0c0064
            public const int layoutNavigationDrawerAnchor = 2131492964;
            
            // aapt resource value: 0x7f0c00e0
            public const int layoutNavigationDrawerRoot = 2131493088;
            
            // aapt resource value: 0x7f0c0150
            public const int layoutNearbyTitle = 2131493200;
            
            // aapt resource value: 0x7f0c01cf
            public const int layoutPosition = 2131493327;
            
            // aapt resource value: 0x7f0c0186
            public const int layoutRefresh = 2131493254;
            
            // aapt resource value: 0x7f0c0137
            public const int layoutRefreshBar = 2131493175;
            
            // aapt resource value: 0x7f0c00c5
            public const int layoutRequest = 2131493061;
            
            // aapt resource value: 0x7f0c00c4
            public const int layoutRoot = 2131493060;
            
            // aapt resource value: 0x7f0c010b
            public const int layoutScroll = 2131493131;
            
            // aapt resource value: 0x7f0c0182
            public const int layoutSeeMore = 2131493250;
            
            // aapt resource value: 0x7f0c0111
            public const int layoutShare = 2131493137;
            
            // aapt resource value: 0x7f0c0110
            public const int layoutShareWrapper = 2131493136;
            
            // aapt resource value: 0x7f0c017b
            public const int layoutSpecCompleteControls = 2131493243;
            
            // aapt resource value: 0x7f0c00ba
            public const int layoutSpecCreateControls = 2131493050;
            
            // aapt resource value: 0x7f0c01af
            public const int layoutSpecCreatePost = 2131493295;
            
            // aapt resource value: 0x7f0c01c5
            public const int layoutSpecDetail = 2131493317;
            
            // aapt resource value: 0x7f0c01b3
            public const int layoutSpecViewControls = 2131493299;
            
            // aapt resource value: 0x7f0c00ab
            public const int layoutTeleport = 2131493035;
            
            // aapt resource value: 0x7f0c00ad
            public const int layoutTeleportLine2 = 2131493037;
            
            // aapt resource value: 0x7f0c00c8
            public const int layoutTimeAndLocaiton = 2131493064;
            
            // aapt resource value: 0x7f0c0189
            public const int layoutTop = 2131493257;
            
            // aapt resource value: 0x7f0c00a7
            public const int layoutTopCard = 2131493031;
            
            // aapt resource value: 0x7f0c0188
            public const int layoutTopFrame = 2131493256;
            
            // aapt resource value: 0x7f0c00d4
            public const int layoutUpvote = 2131493076;
            
            // aapt resource value: 0x7f0c01c2
            public const int layoutUpvoteCompletion = 2131493314;
            
            // aapt resource value: 0x7f0c01c8
            public const int layoutUpvoteRequest = 2131493320;
            
            // aapt resource value: 0x7f0c010f
            public const int layoutUpvoteWrapper = 2131493135;
            
            // aapt resource value: 0x7f0c019c
            public const int layoutViewGroup = 2131493276;
            
            // aapt resource value: 0x7f0c019d
            public const int layoutViewRoot = 2131493277;
            
            // aapt resource value: 0x7f0c01a1
            public const int layoutViewTimeAndLocaiton = 2131493281;
            
            // aapt resource value: 0x7f0c01a6
            public const int layoutViewUpvote = 2131493286;
            
            // aapt resource value: 0x7f0c00d5
            public const int layoutVisibleUpvote = 2131493077;
            
            // aapt resource value: 0x7f0c010e
            public const int layoutVoteAndShare = 2131493134;
            
            // aapt resource value: 0x7f0c00d9
            public const int layoutWhatWhereWhenCard = 2131493081;
            
            // aapt resource value: 0x7f0c0181
            public const int layoutWrapperFrame = 2131493249;
            
            // aapt resource value: 0x7f0c013f
            public const int listActivity = 2131493183;
            
            // aapt resource value: 0x7f0c0113
            public const int listComments = 2131493139;
            
            // aapt resource value: 0x7f0c00b1
            public const int listContent = 2131493041;
            
            // aapt resource value: 0x7f0c0101
            public const int listFeed = 2131493121;
            
            // aapt resource value: 0x7f0c0008
            public const int listMode = 2131492872;
            
            // aapt resource value: 0x7f0c0153
            public const int listNearby = 2131493203;
            
            // aapt resource value: 0x7f0c00e2
            public const int listOptions = 2131493090;
            
            // aapt resource value: 0x7f0c01e0
            public const int listTrendingPlaces = 2131493344;
            
            // aapt resource value: 0x7f0c003f
            public const int list_item = 2131492927;
            
            // aapt resource value: 0x7f0c0080
            public const int locationHelpBalloon = 2131492992;
            
            // aapt resource value: 0x7f0c008b
            public const int location_detail_text = 2131493003;
            
            // aapt resource value: 0x7f0c0089
            public const int location_icon = 2131493001;
            
            // aapt resource value: 0x7f0c008a
            public const int location_text = 2131493002;
            
            // aapt resource value: 0x7f0c0119
            public const int mapFragment = 2131493145;
            
            // aapt resource value: 0x7f0c01e3
            public const int mapMenuItem = 2131493347;
            
            // aapt resource value: 0x7f0c00e8
            public const int mapView = 2131493096;
            
            // aapt resource value: 0x7f0c0179
            public const int mapview = 2131493241;
            
            // aapt resource value: 0x7f0c0026
            public const int match_parent = 2131492902;
            
            // aapt resource value: 0x7f0c00c2
            public const int media_route_control_frame = 2131493058;
            
            // aapt resource value: 0x7f0c00c3
            public const int media_route_disconnect_button = 2131493059;
            
            // aapt resource value: 0x7f0c00bf
            public const int media_route_list = 2131493055;
            
            // aapt resource value: 0x7f0c00c0
            public const int media_route_volume_layout = 2131493056;
            
            // aapt resource value: 0x7f0c00c1
            public const int media_route_volume_slider = 2131493057;
            
            // aapt resource value: 0x7f0c00be
            public const int menuViewRefresh = 2131493054;
            
            // aapt resource value: 0x7f0c001a
            public const int middle = 2131492890;
            
            // aapt resource value: 0x7f0c002d
            public const int monochrome = 2131492909;
            
            // aapt resource value: 0x7f0c01e2
            public const int myRequestsMenuItem = 2131493346;
            
            // aapt resource value: 0x7f0c01e4
            public const int mySpecsMenuItem = 2131493348;
            
            // aapt resource value: 0x7f0c0014
            public const int never = 2131492884;
            
            // aapt resource value: 0x7f0c01e6
            public const int newContentMenuItem = 2131493350;
            
            // aapt resource value: 0x7f0c0128
            public const int nextButton = 2131493160;
            
            // aapt resource value: 0x7f0c001b
            public const int none = 2131492891;
            
            // aapt resource value: 0x7f0c0009
            public const int normal = 2131492873;
            
            // aapt resource value: 0x7f0c01e7
            public const int notificationsMenuItem = 2131493351;
            
            // aapt resource value: 0x7f0c01d4
            public const int pagerStartupSlider = 2131493332;
            
            // aapt resource value: 0x7f0c00a0
            public const int pager_title_strip = 2131493024;
            
            // aapt resource value: 0x7f0c0097
            public const int passwordEditText = 2131493015;
            
            // aapt resource value: 0x7f0c0074
            public const int picker_subtitle = 2131492980;
            
            // aapt resource value: 0x7f0c0132
            public const int pictureHelpBalloon = 2131493170;
            
            // aapt resource value: 0x7f0c0021
            public const int production = 2131492897;
            
            // aapt resource value: 0x7f0c01e5
            public const int profileMenuItem = 2131493349;
            
            // aapt resource value: 0x7f0c0118
            public const int progressAddComment = 2131493144;
            
            // aapt resource value: 0x7f0c008c
            public const int progressLoad = 2131493004;
            
            // aapt resource value: 0x7f0c0004
            public const int progress_circular = 2131492868;
            
            // aapt resource value: 0x7f0c0005
            public const int progress_horizontal = 2131492869;
            
            // aapt resource value: 0x7f0c008f
            public const int questionLayout = 2131493007;
            
            // aapt resource value: 0x7f0c0090
            public const int questionTextField = 2131493008;
            
            // aapt resource value: 0x7f0c0091
            public const int questionTextHint = 2131493009;
            
            // aapt resource value: 0x7f0c0045
            public const int radio = 2131492933;
            
            // aapt resource value: 0x7f0c008d
            public const int requestLocationLayout = 2131493005;
            
            // aapt resource value: 0x7f0c012e
            public const int retakeImageButton = 2131493166;
            
            // aapt resource value: 0x7f0c00fb
            public const int rootView = 2131493115;
            
            // aapt resource value: 0x7f0c0022
            public const int sandbox = 2131492898;
            
            // aapt resource value: 0x7f0c001d
            public const int satellite = 2131492893;
            
            // aapt resource value: 0x7f0c01c0
            public const int scrollRoot = 2131493312;
            
            // aapt resource value: 0x7f0c0147
            public const int searchView = 2131493191;
            
            // aapt resource value: 0x7f0c0048
            public const int search_badge = 2131492936;
            
            // aapt resource value: 0x7f0c0047
            public const int search_bar = 2131492935;
            
            // aapt resource value: 0x7f0c0049
            public const int search_button = 2131492937;
            
            // aapt resource value: 0x7f0c004e
            public const int search_close_btn = 2131492942;
            
            // aapt resource value: 0x7f0c004a
            public const int search_edit_frame = 2131492938;
            
            // aapt resource value: 0x7f0c0050
            public const int search_go_btn = 2131492944;
            
            // aapt resource value: 0x7f0c004b
            public const int search_mag_icon = 2131492939;
            
            // aapt resource value: 0x7f0c004c
            public const int search_plate = 2131492940;
            
            // aapt resource value: 0x7f0c004d
            public const int search_src_text = 2131492941;
            
            // aapt resource value: 0x7f0c0051
            public const int search_voice_btn = 2131492945;
            
            // aapt resource value: 0x7f0c012b
            public const int selectLocationButton = 2131493163;
            
            // aapt resource value: 0x7f0c0025
            public const int selectionDetails = 2131492901;
            
            // aapt resource value: 0x7f0c01eb
            public const int shareMenuItem = 2131493355;
            
            // aapt resource value: 0x7f0c0135
            public const int shareOnFacebookButton = 2131493173;
            
            // aapt resource value: 0x7f0c0136
            public const int shareOnFacebookImageView = 2131493174;
            
            // aapt resource value: 0x7f0c0133
            public const int shareOnTwitterButton = 2131493171;
            
            // aapt resource value: 0x7f0c0134
            public const int shareOnTwitterImageView = 2131493172;
            
            // aapt resource value: 0x7f0c0044
            public const int shortcut = 2131492932;
            
            // aapt resource value: 0x7f0c000d
            public const int showCustom = 2131492877;
            
            // aapt resource value: 0x7f0c000e
            public const int showHome = 2131492878;
            
            // aapt resource value: 0x7f0c0088
            public const int showLocationLayout = 2131493000;
            
            // aapt resource value: 0x7f0c000f
            public const int showTitle = 2131492879;
            
            // aapt resource value: 0x7f0c009d
            public const int signUpButton = 2131493021;
            
            // aapt resource value: 0x7f0c009c
            public const int signupCaption = 2131493020;
            
            // aapt resource value: 0x7f0c002f
            public const int small = 2131492911;
            
            // aapt resource value: 0x7f0c016f
            public const int spinnerRoulette = 2131493231;
            
            // aapt resource value: 0x7f0c0034
            public const int split_action_bar = 2131492916;
            
            // aapt resource value: 0x7f0c0023
            public const int strict_sandbox = 2131492899;
            
            // aapt resource value: 0x7f0c004f
            public const int submit_area = 2131492943;
            
            // aapt resource value: 0x7f0c000a
            public const int tabMode = 2131492874;
            
            // aapt resource value: 0x7f0c0130
            public const int takePhotoButton = 2131493168;
            
            // aapt resource value: 0x7f0c012f
            public const int takePhotoLayout = 2131493167;
            
            // aapt resource value: 0x7f0c012c
            public const int takenPhotoLayout = 2131493164;
            
            // aapt resource value: 0x7f0c012d
            public const int takenPhotoView = 2131493165;
            
            // aapt resource value: 0x7f0c0093
            public const int tapHintText = 2131493011;
            
            // aapt resource value: 0x7f0c001e
            public const int terrain = 2131492894;
            
            // aapt resource value: 0x7f0c0140
            public const int textAction = 2131493184;
            
            // aapt resource value: 0x7f0c013e
            public const int textActivityHeading = 2131493182;
            
            // aapt resource value: 0x7f0c0117
            public const int textAddComment = 2131493143;
            
            // aapt resource value: 0x7f0c00dc
            public const int textAddress = 2131493084;
            
            // aapt resource value: 0x7f0c00ed
            public const int textAddressNormal = 2131493101;
            
            // aapt resource value: 0x7f0c01c1
            public const int textAnsweredBy = 2131493313;
            
            // aapt resource value: 0x7f0c00b4
            public const int textBackground = 2131493044;
            
            // aapt resource value: 0x7f0c00df
            public const int textBadge = 2131493087;
            
            // aapt resource value: 0x7f0c0054
            public const int textBeta = 2131492948;
            
            // aapt resource value: 0x7f0c005a
            public const int textBetaMessage = 2131492954;
            
            // aapt resource value: 0x7f0c00aa
            public const int textBottom = 2131493034;
            
            // aapt resource value: 0x7f0c011e
            public const int textCharactersLeft = 2131493150;
            
            // aapt resource value: 0x7f0c0102
            public const int textCharsLeft = 2131493122;
            
            // aapt resource value: 0x7f0c0057
            public const int textCode = 2131492951;
            
            // aapt resource value: 0x7f0c0081
            public const int textComingSoonTop = 2131492993;
            
            // aapt resource value: 0x7f0c0084
            public const int textComment = 2131492996;
            
            // aapt resource value: 0x7f0c0083
            public const int textCommentByHandle = 2131492995;
            
            // aapt resource value: 0x7f0c00f4
            public const int textCommentCount = 2131493108;
            
            // aapt resource value: 0x7f0c0199
            public const int textCompleteDistance = 2131493273;
            
            // aapt resource value: 0x7f0c01b0
            public const int textCompleteQuestion = 2131493296;
            
            // aapt resource value: 0x7f0c0197
            public const int textCompleteTime = 2131493271;
            
            // aapt resource value: 0x7f0c0194
            public const int textCompleteTitle = 2131493268;
            
            // aapt resource value: 0x7f0c0124
            public const int textCompletion = 2131493156;
            
            // aapt resource value: 0x7f0c01b9
            public const int textCreatedAt = 2131493305;
            
            // aapt resource value: 0x7f0c00f0
            public const int textCreatedBy = 2131493104;
            
            // aapt resource value: 0x7f0c017d
            public const int textCreatedByLabel = 2131493245;
            
            // aapt resource value: 0x7f0c00f1
            public const int textCreatedByTitle = 2131493105;
            
            // aapt resource value: 0x7f0c014e
            public const int textCurrentAddress = 2131493198;
            
            // aapt resource value: 0x7f0c01db
            public const int textCurrentLocationTitle = 2131493339;
            
            // aapt resource value: 0x7f0c014d
            public const int textCurrentName = 2131493197;
            
            // aapt resource value: 0x7f0c014f
            public const int textCurrentOtherSpecs = 2131493199;
            
            // aapt resource value: 0x7f0c014b
            public const int textCurrentTitle = 2131493195;
            
            // aapt resource value: 0x7f0c00fa
            public const int textDescription = 2131493114;
            
            // aapt resource value: 0x7f0c00cb
            public const int textDistance = 2131493067;
            
            // aapt resource value: 0x7f0c0138
            public const int textDummy = 2131493176;
            
            // aapt resource value: 0x7f0c00a5
            public const int textFooter = 2131493029;
            
            // aapt resource value: 0x7f0c011b
            public const int textGetDirections = 2131493147;
            
            // aapt resource value: 0x7f0c01d6
            public const int textGetStarted = 2131493334;
            
            // aapt resource value: 0x7f0c0103
            public const int textHint = 2131493123;
            
            // aapt resource value: 0x7f0c018a
            public const int textLocation = 2131493258;
            
            // aapt resource value: 0x7f0c00e6
            public const int textMainMessage = 2131493094;
            
            // aapt resource value: 0x7f0c00ff
            public const int textMessage = 2131493119;
            
            // aapt resource value: 0x7f0c00f7
            public const int textName = 2131493111;
            
            // aapt resource value: 0x7f0c0151
            public const int textNearbyTitle = 2131493201;
            
            // aapt resource value: 0x7f0c01c3
            public const int textNote = 2131493315;
            
            // aapt resource value: 0x7f0c00f8
            public const int textOtherSpecs = 2131493112;
            
            // aapt resource value: 0x7f0c00ea
            public const int textPlaceName = 2131493098;
            
            // aapt resource value: 0x7f0c00f9
            public const int textPrimaryTerm = 2131493113;
            
            // aapt resource value: 0x7f0c00bb
            public const int textQuestion = 2131493051;
            
            // aapt resource value: 0x7f0c0190
            public const int textQuestionCharactersLeft = 2131493264;
            
            // aapt resource value: 0x7f0c01ba
            public const int textRanking = 2131493306;
            
            // aapt resource value: 0x7f0c011c
            public const int textRequest = 2131493148;
            
            // aapt resource value: 0x7f0c01c7
            public const int textRequestVote = 2131493319;
            
            // aapt resource value: 0x7f0c0183
            public const int textSeeMore = 2131493251;
            
            // aapt resource value: 0x7f0c0149
            public const int textSeperator = 2131493193;
            
            // aapt resource value: 0x7f0c0112
            public const int textShare = 2131493138;
            
            // aapt resource value: 0x7f0c0055
            public const int textSlogan = 2131492949;
            
            // aapt resource value: 0x7f0c005d
            public const int textGalratec = 2131492957;
            
            // aapt resource value: 0x7f0c0063
            public const int textStatus = 2131492963;
            
            // aapt resource value: 0x7f0c00e7
            public const int textSubMessage = 2131493095;
            
            // aapt resource value: 0x7f0c00d1
            public const int textSubmittalNotes = 2131493073;
            
            // aapt resource value: 0x7f0c018c
            public const int textTapToChange = 2131493260;
            
            // aapt resource value: 0x7f0c00ac
            public const int textTeleportLine1 = 2131493036;
            
            // aapt resource value: 0x7f0c00ae
            public const int textTeleportLine2 = 2131493038;
            
            // aapt resource value: 0x7f0c0085
            public const int textTime = 2131492997;
            
            // aapt resource value: 0x7f0c00c7
            public const int textTitle = 2131493063;
            
            // aapt resource value: 0x7f0c00a8
            public const int textTop = 2131493032;
            
            // aapt resource value: 0x7f0c01df
            public const int textTrendingPlacesTitle = 2131493343;
            
            // aapt resource value: 0x7f0c00d8
            public const int textUpvoteCount = 2131493080;
            
            // aapt resource value: 0x7f0c00e1
            public const int textUserHandle = 2131493089;
            
            // aapt resource value: 0x7f0c0170
            public const int textVersion = 2131493232;
            
            // aapt resource value: 0x7f0c008e
            public const int textView1 = 2131493006;
            
            // aapt resource value: 0x7f0c01b8
            public const int textViewAddress = 2131493304;
            
            // aapt resource value: 0x7f0c01a5
            public const int textViewDistance = 2131493285;
            
            // aapt resource value: 0x7f0c01b5
            public const int textViewQuestion = 2131493301;
            
            // aapt resource value: 0x7f0c01a3
            public const int textViewTime = 2131493283;
            
            // aapt resource value: 0x7f0c01a0
            public const int textViewTitle = 2131493280;
            
            // aapt resource value: 0x7f0c00cd
            public const int textVote = 2131493069;
            
            // aapt resource value: 0x7f0c0041
            public const int title = 2131492929;
            
            // aapt resource value: 0x7f0c0036
            public const int top_action_bar = 2131492918;
            
            // aapt resource value: 0x7f0c01e1
            public const int trendingMenuItem = 2131493345;
            
            // aapt resource value: 0x7f0c01a7
            public const int trendingSwipeHelpBalloon = 2131493287;
            
            // aapt resource value: 0x7f0c0168
            public const int tvAppStoreReview = 2131493224;
            
            // aapt resource value: 0x7f0c016c
            public const int tvAppVersion = 2131493228;
            
            // aapt resource value: 0x7f0c0169
            public const int tvBlog = 2131493225;
            
            // aapt resource value: 0x7f0c015c
            public const int tvChange = 2131493212;
            
            // aapt resource value: 0x7f0c015a
            public const int tvEmail = 2131493210;
            
            // aapt resource value: 0x7f0c0156
            public const int tvFirstName = 2131493206;
            
            // aapt resource value: 0x7f0c0158
            public const int tvLastName = 2131493208;
            
            // aapt resource value: 0x7f0c013a
            public const int tvName = 2131493178;
            
            // aapt resource value: 0x7f0c015d
            public const int tvNotification = 2131493213;
            
            // aapt resource value: 0x7f0c016b
            public const int tvPrivacyPolicy = 2131493227;
            
            // aapt resource value: 0x7f0c016d
            public const int tvSignout = 2131493229;
            
            // aapt resource value: 0x7f0c0167
            public const int tvSupport = 2131493223;
            
            // aapt resource value: 0x7f0c016a
            public const int tvTermsofuse = 2131493226;
            
            // aapt resource value: 0x7f0c013b
            public const int tvTitle = 2131493179;
            
            // aapt resource value: 0x7f0c013c
            public const int tvUpvote = 2131493180;
            
            // aapt resource value: 0x7f0c015e
            public const int txtCommentEmailNotifications = 2131493214;
            
            // aapt resource value: 0x7f0c0160
            public const int txtCommentPushNotifications = 2131493216;
            
            // aapt resource value: 0x7f0c0164
            public const int txtNearByNotifications = 2131493220;
            
            // aapt resource value: 0x7f0c0166
            public const int txtOther = 2131493222;
            
            // aapt resource value: 0x7f0c0162
            public const int txtUpvotePushlNotifications = 2131493218;
            
            // aapt resource value: 0x7f0c0037
            public const int up = 2131492919;
            
            // aapt resource value: 0x7f0c0010
            public const int useLogo = 2131492880;
            
            // aapt resource value: 0x7f0c0129
            public const int userQuestionLayout = 2131493161;
            
            // aapt resource value: 0x7f0c012a
            public const int userQuestionText = 2131493162;
            
            // aapt resource value: 0x7f0c00eb
            public const int viewBottomBorder = 2131493099;
            
            // aapt resource value: 0x7f0c0086
            public const int viewBottomSpace = 2131492998;
            
            // aapt resource value: 0x7f0c00f5
            public const int viewBottomSpacer = 2131493109;
            
            // aapt resource value: 0x7f0c00bd
            public const int viewBottomSpacing = 2131493053;
            
            // aapt resource value: 0x7f0c0056
            public const int viewCodeStatus = 2131492950;
            
            // aapt resource value: 0x7f0c00a4
            public const int viewHorozontalLine = 2131493028;
            
            // aapt resource value: 0x7f0c009f
            public const int viewPager = 2131493023;
            
            // aapt resource value: 0x7f0c00e9
            public const int viewTopBorder = 2131493097;
            
            // aapt resource value: 0x7f0c0142
            public const int viewVerticalLine = 2131493186;
            
            // aapt resource value: 0x7f0c0015
            public const int withText = 2131492885;
            
            // aapt resource value: 0x7f0c0027
            public const int wrap_content = 2131492903;
            
            // aapt resource value: 0x7f0c01ec
            public const int TitleTextView = 2131493356;
            
            // aapt resource value: 0x7f0c01ed
            public const int DescriptionTextView = 2131493357;
            
            // aapt resource value: 0x7f0c01ee
            public const int BackgroundImageView = 2131493358;
            
            // aapt resource value: 0x7f0c01ef
            public const int FragmentToReplace = 2131493359;
            
            // aapt resource value: 0x7f0c01f0
            public const int LocationTapHelper = 2131493360;
            
            // aapt resource value: 0x7f0c01f1
            public const int imageAvatarComment = 2131493361;
            
            // aapt resource value: 0x7f0c01f2
            public const int nameTextViewc = 2131493362;
            
            // aapt resource value: 0x7f0c01f3
            public const int textViewComment = 2131493363;
            
            // aapt resource value: 0x7f0c01f4
            public const int textTimeSincec = 2131493364;
            
            // aapt resource value: 0x7f0c01f5
            public const int EmailEditText = 2131493365;
            
            // aapt resource value: 0x7f0c01f6
            public const int PasswordEditText = 2131493366;
            
            // aapt resource value: 0x7f0c01f7
            public const int Instructions1TextView = 2131493367;
            
            // aapt resource value: 0x7f0c01f8
            public const int CaptionTextView = 2131493368;
            
            // aapt resource value: 0x7f0c01f9
            public const int SignupButton = 2131493369;
            
            // aapt resource value: 0x7f0c01fa
            public const int swipeRefreshList = 2131493370;
            
            // aapt resource value: 0x7f0c01fb
            public const int menu_navigation_trending = 2131493371;
            
            // aapt resource value: 0x7f0c01fc
            public const int menu_navigation_myrequests = 2131493372;
            
            // aapt resource value: 0x7f0c01fd
            public const int menu_navigation_map = 2131493373;
            
            // aapt resource value: 0x7f0c01fe
            public const int menu_navigation_notifications = 2131493374;
            
            // aapt resource value: 0x7f0c01ff
            public const int menu_navigation_newcontent = 2131493375;
            
            // aapt resource value: 0x7f0c0200
            public const int menu_navigation_myspecs = 2131493376;
            
            // aapt resource value: 0x7f0c0201
            public const int menu_navigation_profile = 2131493377;
            
            // aapt resource value: 0x7f0c0202
            public const int buttonNavIcon = 2131493378;
            
            // aapt resource value: 0x7f0c0203
            public const int myDrawerLayout = 2131493379;
            
            // aapt resource value: 0x7f0c0204
            public const int itemListMain = 2131493380;
            
            // aapt resource value: 0x7f0c0205
            public const int messageTextView = 2131493381;
            
            // aapt resource value: 0x7f0c0206
            public const int refreshTheWindowCardTextView = 2131493382;
            
            // aapt resource value: 0x7f0c0207
            public const int upvoteLayout = 2131493383;
            
            // aapt resource value: 0x7f0c0208
            public const int topLineTimeTextView = 2131493384;
            
            // aapt resource value: 0x7f0c0209
            public const int topLineAddressTextView = 2131493385;
            
            // aapt resource value: 0x7f0c020a
            public const int placeDistanceTextView = 2131493386;
            
            // aapt resource value: 0x7f0c020b
            public const int bylineProfilePhotoImageView = 2131493387;
            
            // aapt resource value: 0x7f0c020c
            public const int bylineHandleTextView = 2131493388;
            
            // aapt resource value: 0x7f0c020d
            public const int bylineTitleTextView = 2131493389;
            
            // aapt resource value: 0x7f0c020e
            public const int commentLayout = 2131493390;
            
            // aapt resource value: 0x7f0c020f
            public const int commentCountTextView = 2131493391;
            
            // aapt resource value: 0x7f0c0210
            public const int upvoteRelativeLayout = 2131493392;
            
            // aapt resource value: 0x7f0c0211
            public const int upvoteImageView = 2131493393;
            
            // aapt resource value: 0x7f0c0212
            public const int votedTextView = 2131493394;
            
            // aapt resource value: 0x7f0c0213
            public const int textNameNearby = 2131493395;
            
            // aapt resource value: 0x7f0c0214
            public const int textAddressNearby = 2131493396;
            
            // aapt resource value: 0x7f0c0215
            public const int textOtherSpecsAtPlace = 2131493397;
            
            // aapt resource value: 0x7f0c0216
            public const int textNoNotificationsTitle = 2131493398;
            
            // aapt resource value: 0x7f0c0217
            public const int textNoNotificationsHashtag = 2131493399;
            
            // aapt resource value: 0x7f0c0218
            public const int imageAvatarAtNotification = 2131493400;
            
            // aapt resource value: 0x7f0c0219
            public const int textMessageAtNotification = 2131493401;
            
            // aapt resource value: 0x7f0c021a
            public const int imageNew = 2131493402;
            
            // aapt resource value: 0x7f0c021b
            public const int textTimeSince = 2131493403;
            
            // aapt resource value: 0x7f0c021c
            public const int txtMessagePage1 = 2131493404;
            
            // aapt resource value: 0x7f0c021d
            public const int txtMessagePage2 = 2131493405;
            
            // aapt resource value: 0x7f0c021e
            public const int layTeleport = 2131493406;
            
            // aapt resource value: 0x7f0c021f
            public const int imgTeleport = 2131493407;
            
            // aapt resource value: 0x7f0c0220
            public const int layTopCard = 2131493408;
            
            // aapt resource value: 0x7f0c0221
            public const int layBottomCard = 2131493409;
            
            // aapt resource value: 0x7f0c0222
            public const int mainImage = 2131493410;
            
            // aapt resource value: 0x7f0c0223
            public const int map = 2131493411;
            
            // aapt resource value: 0x7f0c0224
            public const int textPosterName = 2131493412;
            
            // aapt resource value: 0x7f0c0225
            public const int textPostDate = 2131493413;
            
            // aapt resource value: 0x7f0c0226
            public const int imageAvatar = 2131493414;
            
            // aapt resource value: 0x7f0c0227
            public const int textPostText = 2131493415;
            
            // aapt resource value: 0x7f0c0228
            public const int layoutViewMap = 2131493416;
            
            // aapt resource value: 0x7f0c0229
            public const int progressBar = 2131493417;
            
            // aapt resource value: 0x7f0c022a
            public const int progressBarImageLoading = 2131493418;
            
            // aapt resource value: 0x7f0c022b
            public const int imageVote = 2131493419;
            
            // aapt resource value: 0x7f0c022c
            public const int textVoteCount = 2131493420;
            
            // aapt resource value: 0x7f0c022d
            public const int textLocationUnderMap = 2131493421;
            
            // aapt resource value: 0x7f0c022e
            public const int layoutDirections = 2131493422;
            
            // aapt resource value: 0x7f0c022f
            public const int textSpecAddress = 2131493423;
            
            // aapt resource value: 0x7f0c0230
            public const int photoSpecRequestor = 2131493424;
            
            // aapt resource value: 0x7f0c0231
            public const int photoCompletor = 2131493425;
            
            // aapt resource value: 0x7f0c0232
            public const int buttonPostSpecCompletion = 2131493426;
            
            // aapt resource value: 0x7f0c0233
            public const int buttonTakePhotoSpecCompletion = 2131493427;
            
            // aapt resource value: 0x7f0c0234
            public const int buttonDeletePhoto = 2131493428;
            
            // aapt resource value: 0x7f0c0235
            public const int imageTakePhotoHelpBalloon = 2131493429;
            
            // aapt resource value: 0x7f0c0236
            public const int savedPhotoButton = 2131493430;
            
            // aapt resource value: 0x7f0c0237
            public const int textTimeSinceAtShowDetailsTop = 2131493431;
            
            // aapt resource value: 0x7f0c0238
            public const int ivProfilePic = 2131493432;
            
            // aapt resource value: 0x7f0c0239
            public const int tvTermsofUse = 2131493433;
            
            // aapt resource value: 0x7f0c023a
            public const int appVersionValue = 2131493434;
            
            // aapt resource value: 0x7f0c023b
            public const int tvSignOut = 2131493435;
            
            // aapt resource value: 0x7f0c023c
            public const int lblCommentEmailNotifications = 2131493436;
            
            // aapt resource value: 0x7f0c023d
            public const int lblCommentPushNotifications = 2131493437;
            
            // aapt resource value: 0x7f0c023e
            public const int lblUpvotePushNotifications = 2131493438;
            
            // aapt resource value: 0x7f0c023f
            public const int lblNearbyPushNotifications = 2131493439;
            
            // aapt resource value: 0x7f0c0240
            public const int lblAppVersion = 2131493440;
            
            // aapt resource value: 0x7f0c0241
            public const int lblSupportandFeedback = 2131493441;
            
            // aapt resource value: 0x7f0c0242
            public const int lblLogout = 2131493442;
            
            // aapt resource value: 0x7f0c0243
            public const int lblFirstName = 2131493443;
            
            // aapt resource value: 0x7f0c0244
            public const int lblLastName = 2131493444;
            
            // aapt resource value: 0x7f0c0245
            public const int lblEmail = 2131493445;
            
            // aapt resource value: 0x7f0c0246
            public const int swipe_refresh_layout_Specs = 2131493446;
            
            // aapt resource value: 0x7f0c0247
            public const int rootLayout = 2131493447;
            
            // aapt resource value: 0x7f0c0248
            public const int userProfileImageView = 2131493448;
            
            // aapt resource value: 0x7f0c0249
            public const int changeProfileImageNetworkImageView = 2131493449;
            
            // aapt resource value: 0x7f0c024a
            public const int changeProfileImageImageView = 2131493450;
            
            // aapt resource value: 0x7f0c024b
            public const int handleLabel = 2131493451;
            
            // aapt resource value: 0x7f0c024c
            public const int removeHandleImageView = 2131493452;
            
            // aapt resource value: 0x7f0c024d
            public const int handleEditText = 2131493453;
            
            // aapt resource value: 0x7f0c024e
            public const int saveEditButton = 2131493454;
            
            // aapt resource value: 0x7f0c024f
            public const int imageButtonVote = 2131493455;
            
            // aapt resource value: 0x7f0c0250
            public const int placeNameTextView = 2131493456;
            
            // aapt resource value: 0x7f0c0251
            public const int teleport_horizontal_line = 2131493457;
            
            // aapt resource value: 0x7f0c0252
            public const int teleportText = 2131493458;
            
            // aapt resource value: 0x7f0c0253
            public const int placeHolderMessageTextView = 2131493459;
            
            // aapt resource value: 0x7f0c0254
            public const int textInstructions = 2131493460;
            
            // aapt resource value: 0x7f0c0255
            public const int textLocationSelect = 2131493461;
            
            // aapt resource value: 0x7f0c0256
            public const int buttonAsk = 2131493462;
            
            // aapt resource value: 0x7f0c0257
            public const int listActivities = 2131493463;
            
            // aapt resource value: 0x7f0c0258
            public const int layoutSelectedSpec = 2131493464;
            
            // aapt resource value: 0x7f0c0259
            public const int buttonAnswerSpec = 2131493465;
            
            // aapt resource value: 0x7f0c025a
            public const int textNearbyLocation = 2131493466;
            
            // aapt resource value: 0x7f0c025b
            public const int listTeleport = 2131493467;
            
            // aapt resource value: 0x7f0c025c
            public const int textNotes = 2131493468;
            
            // aapt resource value: 0x7f0c025d
            public const int buttonTakePhoto = 2131493469;
            
            // aapt resource value: 0x7f0c025e
            public const int listLocations = 2131493470;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Integer {
            
            // aapt resource value: 0x7f0b0000
            public const int abc_max_action_buttons = 2131427328;
            
            // aapt resource value: 0x7f0b0004
            public const int completionTextMaxLength = 2131427332;
            
            // aapt resource value: 0x7f0b0001
            public const int google_play_services_version = 2131427329;
            
            // aapt resource value: 0x7f0b0005
            public const int profileLocatioMaxLength = 2131427333;
            
            // aapt resource value: 0x7f0b0003
            public const int specInstructionsMaxLength = 2131427331;
            
            // aapt resource value: 0x7f0b0002
            public const int specTitleMaxLength = 2131427330;
            
            // aapt resource value: 0x7f0b0006
            public const int PostSpec_CompletionTextMaxLength = 2131427334;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f030000
            public const int abc_action_bar_decor = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int abc_action_bar_decor_include = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int abc_action_bar_decor_overlay = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int abc_action_bar_home = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int abc_action_bar_tab = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int abc_action_bar_tabbar = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int abc_action_bar_title_item = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int abc_action_bar_view_list_nav_layout = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int abc_action_menu_item_layout = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int abc_action_menu_layout = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int abc_action_mode_bar = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int abc_action_mode_close_item = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int abc_activity_chooser_view = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public const int abc_activity_chooser_view_include = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int abc_activity_chooser_view_list_item = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int abc_expanded_menu_layout = 2130903055;
            
            // aapt resource value: 0x7f030010
            public const int abc_list_menu_item_checkbox = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int abc_list_menu_item_icon = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int abc_list_menu_item_layout = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int abc_list_menu_item_radio = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int abc_popup_menu_item_layout = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int abc_search_dropdown_item_icons_2line = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int abc_search_view = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int abc_simple_decor = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int actionbar_top = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int BetaLockFragment = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public const int Chunk1TestActivity = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int com_facebook_friendpickerfragment = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int com_facebook_login_activity_layout = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int com_facebook_picker_activity_circle_row = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int com_facebook_picker_checkbox = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int com_facebook_picker_image = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int com_facebook_picker_list_row = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int com_facebook_picker_list_section_header = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int com_facebook_picker_search_box = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int com_facebook_picker_title_bar = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int com_facebook_picker_title_bar_stub = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int com_facebook_placepickerfragment = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int com_facebook_placepickerfragment_list_row = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int com_facebook_search_bar_layout = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int com_facebook_tooltip_bubble = 2130903080;
            
            // aapt resource value: 0x7f030029
            public const int com_facebook_usersettingsfragment = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public const int CombinedCreateRequestPostSpecLayout = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public const int ComingSoonActivity = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public const int CommentListItem = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public const int CreateRequestLayout = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int EmailLoginLayout = 2130903086;
            
            // aapt resource value: 0x7f03002f
            public const int EmailSignupLayout = 2130903087;
            
            // aapt resource value: 0x7f030030
            public const int FeedActivity = 2130903088;
            
            // aapt resource value: 0x7f030031
            public const int ForgotPasswordLayout = 2130903089;
            
            // aapt resource value: 0x7f030032
            public const int HottestPlacesFooter = 2130903090;
            
            // aapt resource value: 0x7f030033
            public const int ImageActivity = 2130903091;
            
            // aapt resource value: 0x7f030034
            public const int Intro1 = 2130903092;
            
            // aapt resource value: 0x7f030035
            public const int item_menu = 2130903093;
            
            // aapt resource value: 0x7f030036
            public const int layout1 = 2130903094;
            
            // aapt resource value: 0x7f030037
            public const int ListWithNavigationDrawerLayout = 2130903095;
            
            // aapt resource value: 0x7f030038
            public const int LoginFragment = 2130903096;
            
            // aapt resource value: 0x7f030039
            public const int MapCreateRequestFragment = 2130903097;
            
            // aapt resource value: 0x7f03003a
            public const int MenuRefresh = 2130903098;
            
            // aapt resource value: 0x7f03003b
            public const int mr_media_route_chooser_dialog = 2130903099;
            
            // aapt resource value: 0x7f03003c
            public const int mr_media_route_controller_dialog = 2130903100;
            
            // aapt resource value: 0x7f03003d
            public const int mr_media_route_list_item = 2130903101;
            
            // aapt resource value: 0x7f03003e
            public const int MyRequestsClosed = 2130903102;
            
            // aapt resource value: 0x7f03003f
            public const int MyRequestsOpen = 2130903103;
            
            // aapt resource value: 0x7f030040
            public const int MySpecsClosed = 2130903104;
            
            // aapt resource value: 0x7f030041
            public const int MySpecsRequestedItem = 2130903105;
            
            // aapt resource value: 0x7f030042
            public const int NavigationAction = 2130903106;
            
            // aapt resource value: 0x7f030043
            public const int NavigationActionSimple = 2130903107;
            
            // aapt resource value: 0x7f030044
            public const int NavigationDrawer = 2130903108;
            
            // aapt resource value: 0x7f030045
            public const int NearbyActionBarTop = 2130903109;
            
            // aapt resource value: 0x7f030046
            public const int NearbyEmptyListItem = 2130903110;
            
            // aapt resource value: 0x7f030047
            public const int NearbyHeader = 2130903111;
            
            // aapt resource value: 0x7f030048
            public const int NearbyListItem = 2130903112;
            
            // aapt resource value: 0x7f030049
            public const int NearbyListItemLayout = 2130903113;
            
            // aapt resource value: 0x7f03004a
            public const int NearbySearchItemLayout = 2130903114;
            
            // aapt resource value: 0x7f03004b
            public const int NetworkNotAvailableActivity = 2130903115;
            
            // aapt resource value: 0x7f03004c
            public const int NotificationListItem = 2130903116;
            
            // aapt resource value: 0x7f03004d
            public const int NotificationsActivity = 2130903117;
            
            // aapt resource value: 0x7f03004e
            public const int PostCreationActivity = 2130903118;
            
            // aapt resource value: 0x7f03004f
            public const int PostDetailActivity = 2130903119;
            
            // aapt resource value: 0x7f030050
            public const int PostDetailMapActivity = 2130903120;
            
            // aapt resource value: 0x7f030051
            public const int PostSpecActivity = 2130903121;
            
            // aapt resource value: 0x7f030052
            public const int PostSpecLayout = 2130903122;
            
            // aapt resource value: 0x7f030053
            public const int ProfileActivity = 2130903123;
            
            // aapt resource value: 0x7f030054
            public const int ProfileActivityListItem = 2130903124;
            
            // aapt resource value: 0x7f030055
            public const int ProfileImageSelectionLayout = 2130903125;
            
            // aapt resource value: 0x7f030056
            public const int Profiles = 2130903126;
            
            // aapt resource value: 0x7f030057
            public const int SearchLayout = 2130903127;
            
            // aapt resource value: 0x7f030058
            public const int SearchSuggestion = 2130903128;
            
            // aapt resource value: 0x7f030059
            public const int SearchSuggestion2 = 2130903129;
            
            // aapt resource value: 0x7f03005a
            public const int SelectLocationLayout = 2130903130;
            
            // aapt resource value: 0x7f03005b
            public const int Settings = 2130903131;
            
            // aapt resource value: 0x7f03005c
            public const int SettingsActivity = 2130903132;
            
            // aapt resource value: 0x7f03005d
            public const int SignupProfileLayout = 2130903133;
            
            // aapt resource value: 0x7f03005e
            public const int SimpleListLayout = 2130903134;
            
            // aapt resource value: 0x7f03005f
            public const int SpecCompleteActivity = 2130903135;
            
            // aapt resource value: 0x7f030060
            public const int SpecCreateActivity = 2130903136;
            
            // aapt resource value: 0x7f030061
            public const int SpecCreateActivity_Old = 2130903137;
            
            // aapt resource value: 0x7f030062
            public const int SpecialActionListItem = 2130903138;
            
            // aapt resource value: 0x7f030063
            public const int SpecListActivity = 2130903139;
            
            // aapt resource value: 0x7f030064
            public const int SpecListItem = 2130903140;
            
            // aapt resource value: 0x7f030065
            public const int SpecListItemClosed = 2130903141;
            
            // aapt resource value: 0x7f030066
            public const int SpecListItemClosed_Old = 2130903142;
            
            // aapt resource value: 0x7f030067
            public const int SpecListItemOpen = 2130903143;
            
            // aapt resource value: 0x7f030068
            public const int SpecSubmissionActivity = 2130903144;
            
            // aapt resource value: 0x7f030069
            public const int SpecViewActivity = 2130903145;
            
            // aapt resource value: 0x7f03006a
            public const int SplashActivity = 2130903146;
            
            // aapt resource value: 0x7f03006b
            public const int StartupSliderActivity = 2130903147;
            
            // aapt resource value: 0x7f03006c
            public const int StartupSliderActivity_Old = 2130903148;
            
            // aapt resource value: 0x7f03006d
            public const int StartupSliderFragment = 2130903149;
            
            // aapt resource value: 0x7f03006e
            public const int StartupSliderFragment_Old = 2130903150;
            
            // aapt resource value: 0x7f03006f
            public const int StartupSliderGetStartedFragment = 2130903151;
            
            // aapt resource value: 0x7f030070
            public const int support_simple_spinner_dropdown_item = 2130903152;
            
            // aapt resource value: 0x7f030071
            public const int TeleportLocationActivity = 2130903153;
            
            // aapt resource value: 0x7f030072
            public const int TeleportLocationListItem = 2130903154;
            
            // aapt resource value: 0x7f030073
            public const int TextOnACard = 2130903155;
            
            // aapt resource value: 0x7f030074
            public const int StartupSliderFamgent = 2130903156;
            
            // aapt resource value: 0x7f030075
            public const int CombinedCreateRequestPostSpecView = 2130903157;
            
            // aapt resource value: 0x7f030076
            public const int SpecComment = 2130903158;
            
            // aapt resource value: 0x7f030077
            public const int EmailLoginUI = 2130903159;
            
            // aapt resource value: 0x7f030078
            public const int EmailSignupUI = 2130903160;
            
            // aapt resource value: 0x7f030079
            public const int simplelist = 2130903161;
            
            // aapt resource value: 0x7f03007a
            public const int ForgotPasswordUI = 2130903162;
            
            // aapt resource value: 0x7f03007b
            public const int OpenRequestSpecView = 2130903163;
            
            // aapt resource value: 0x7f03007c
            public const int ClosedRequestSpecView = 2130903164;
            
            // aapt resource value: 0x7f03007d
            public const int SpecListItemViewClosedReduced = 2130903165;
            
            // aapt resource value: 0x7f03007e
            public const int navigation_action = 2130903166;
            
            // aapt resource value: 0x7f03007f
            public const int navigation_drawer_contents = 2130903167;
            
            // aapt resource value: 0x7f030080
            public const int drawer_list_item = 2130903168;
            
            // aapt resource value: 0x7f030081
            public const int RefreshTheWindowCard = 2130903169;
            
            // aapt resource value: 0x7f030082
            public const int ClosedSpecView = 2130903170;
            
            // aapt resource value: 0x7f030083
            public const int NearbyPlacesListItem = 2130903171;
            
            // aapt resource value: 0x7f030084
            public const int NoNotificationsYetView = 2130903172;
            
            // aapt resource value: 0x7f030085
            public const int lay_instruct = 2130903173;
            
            // aapt resource value: 0x7f030086
            public const int PostDetail = 2130903174;
            
            // aapt resource value: 0x7f030087
            public const int PostDetailMap = 2130903175;
            
            // aapt resource value: 0x7f030088
            public const int PostSpec = 2130903176;
            
            // aapt resource value: 0x7f030089
            public const int ProfileImageSelectionFragment = 2130903177;
            
            // aapt resource value: 0x7f03008a
            public const int RecentActivityListItem = 2130903178;
            
            // aapt resource value: 0x7f03008b
            public const int SettingsView = 2130903179;
            
            // aapt resource value: 0x7f03008c
            public const int TeleportListTypeNoneItem = 2130903180;
            
            // aapt resource value: 0x7f03008d
            public const int TeleportListItem = 2130903181;
            
            // aapt resource value: 0x7f03008e
            public const int PlaceholderMessageLayout = 2130903182;
            
            // aapt resource value: 0x7f03008f
            public const int OpenVotableSpecView = 2130903183;
            
            // aapt resource value: 0x7f030090
            public const int ClosedVotableSpecView = 2130903184;
            
            // aapt resource value: 0x7f030091
            public const int MapActivity = 2130903185;
            
            // aapt resource value: 0x7f030092
            public const int NearbyActivity = 2130903186;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public partial class Menu {
            
            // aapt resource value: 0x7f0d0000
            public const int MainNavigation = 2131558400;
            
            // aapt resource value: 0x7f0d0001
            public const int NavigationMapActivity = 2131558401;
            
            // aapt resource value: 0x7f0d0002
            public const int NavigationMyRequestsActivity = 2131558402;
            
            // aapt resource value: 0x7f0d0003
            public const int NavigationMySpecsActivity = 2131558403;
            
            // aapt resource value: 0x7f0d0004
            public const int NavigationNotificationsActivity = 2131558404;
            
            // aapt resource value: 0x7f0d0005
            public const int NavigationProfileActivity = 2131558405;
            
            // aapt resource value: 0x7f0d0006
            public const int NavigationTrendingActivity = 2131558406;
            
            // aapt resource value: 0x7f0d0007
            public const int PostCreationMenu = 2131558407;
            
            // aapt resource value: 0x7f0d0008
            public const int RefreshMenu = 2131558408;
            
            // aapt resource value: 0x7f0d0009
            public const int SpecSubmissionMenu = 2131558409;
            
            // aapt resource value: 0x7f0d000a
            public const int SpecViewActivity = 2131558410;
            
            static Menu() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu() {
            }
        }
        
        public partial class String {
            
            // aapt resource value: 0x7f060049
            public const int ApplicationName = 2131099721;
            
            // aapt resource value: 0x7f060056
            public const int CantUnvoteRequestMessage = 2131099734;
            
            // aapt resource value: 0x7f060057
            public const int CantUnvoteSubmittalMessage = 2131099735;
            
            // aapt resource value: 0x7f060055
            public const int CantUnvoteTitle = 2131099733;
            
            // aapt resource value: 0x7f060048
            public const int Hello = 2131099720;
            
            // aapt resource value: 0x7f060053
            public const int LocationServiceConnectionErrorTitle = 2131099731;
            
            // aapt resource value: 0x7f060050
            public const int MySpecsCompletedEmptyMessage = 2131099728;
            
            // aapt resource value: 0x7f06004f
            public const int MySpecsRequestedEmptyMessage = 2131099727;
            
            // aapt resource value: 0x7f06004e
            public const int MySpecsRequestedEmptyNoSpecsMessage = 2131099726;
            
            // aapt resource value: 0x7f060054
            public const int RequestCreatedMessage = 2131099732;
            
            // aapt resource value: 0x7f060052
            public const int UnSupportedLocationMessageBody = 2131099730;
            
            // aapt resource value: 0x7f060051
            public const int UnSupportedLocationMessageTitle = 2131099729;
            
            // aapt resource value: 0x7f060007
            public const int abc_action_bar_home_description = 2131099655;
            
            // aapt resource value: 0x7f060008
            public const int abc_action_bar_up_description = 2131099656;
            
            // aapt resource value: 0x7f060009
            public const int abc_action_menu_overflow_description = 2131099657;
            
            // aapt resource value: 0x7f060006
            public const int abc_action_mode_done = 2131099654;
            
            // aapt resource value: 0x7f060010
            public const int abc_activity_chooser_view_see_all = 2131099664;
            
            // aapt resource value: 0x7f06000f
            public const int abc_activitychooserview_choose_application = 2131099663;
            
            // aapt resource value: 0x7f06000c
            public const int abc_searchview_description_clear = 2131099660;
            
            // aapt resource value: 0x7f06000b
            public const int abc_searchview_description_query = 2131099659;
            
            // aapt resource value: 0x7f06000a
            public const int abc_searchview_description_search = 2131099658;
            
            // aapt resource value: 0x7f06000d
            public const int abc_searchview_description_submit = 2131099661;
            
            // aapt resource value: 0x7f06000e
            public const int abc_searchview_description_voice = 2131099662;
            
            // aapt resource value: 0x7f060012
            public const int abc_shareactionprovider_share_with = 2131099666;
            
            // aapt resource value: 0x7f060011
            public const int abc_shareactionprovider_share_with_application = 2131099665;
            
            // aapt resource value: 0x7f06004b
            public const int actionRetake = 2131099723;
            
            // aapt resource value: 0x7f060058
            public const int app_id = 2131099736;
            
            // aapt resource value: 0x7f06004a
            public const int app_name = 2131099722;
            
            // aapt resource value: 0x7f06005a
            public const int ask_button_text = 2131099738;
            
            // aapt resource value: 0x7f06003d
            public const int com_facebook_choose_friends = 2131099709;
            
            // aapt resource value: 0x7f06002e
            public const int com_facebook_dialogloginactivity_ok_button = 2131099694;
            
            // aapt resource value: 0x7f060041
            public const int com_facebook_internet_permission_error_message = 2131099713;
            
            // aapt resource value: 0x7f060040
            public const int com_facebook_internet_permission_error_title = 2131099712;
            
            // aapt resource value: 0x7f06003f
            public const int com_facebook_loading = 2131099711;
            
            // aapt resource value: 0x7f060034
            public const int com_facebook_loginview_cancel_action = 2131099700;
            
            // aapt resource value: 0x7f060030
            public const int com_facebook_loginview_log_in_button = 2131099696;
            
            // aapt resource value: 0x7f060033
            public const int com_facebook_loginview_log_out_action = 2131099699;
            
            // aapt resource value: 0x7f06002f
            public const int com_facebook_loginview_log_out_button = 2131099695;
            
            // aapt resource value: 0x7f060031
            public const int com_facebook_loginview_logged_in_as = 2131099697;
            
            // aapt resource value: 0x7f060032
            public const int com_facebook_loginview_logged_in_using_facebook = 2131099698;
            
            // aapt resource value: 0x7f060035
            public const int com_facebook_logo_content_description = 2131099701;
            
            // aapt resource value: 0x7f06003e
            public const int com_facebook_nearby = 2131099710;
            
            // aapt resource value: 0x7f06003c
            public const int com_facebook_picker_done_button_text = 2131099708;
            
            // aapt resource value: 0x7f06003a
            public const int com_facebook_placepicker_subtitle_catetory_only_format = 2131099706;
            
            // aapt resource value: 0x7f060039
            public const int com_facebook_placepicker_subtitle_format = 2131099705;
            
            // aapt resource value: 0x7f06003b
            public const int com_facebook_placepicker_subtitle_were_here_only_format = 2131099707;
            
            // aapt resource value: 0x7f060044
            public const int com_facebook_requesterror_password_changed = 2131099716;
            
            // aapt resource value: 0x7f060046
            public const int com_facebook_requesterror_permissions = 2131099718;
            
            // aapt resource value: 0x7f060045
            public const int com_facebook_requesterror_reconnect = 2131099717;
            
            // aapt resource value: 0x7f060043
            public const int com_facebook_requesterror_relogin = 2131099715;
            
            // aapt resource value: 0x7f060042
            public const int com_facebook_requesterror_web_login = 2131099714;
            
            // aapt resource value: 0x7f060047
            public const int com_facebook_tooltip_default = 2131099719;
            
            // aapt resource value: 0x7f060036
            public const int com_facebook_usersettingsfragment_log_in_button = 2131099702;
            
            // aapt resource value: 0x7f060037
            public const int com_facebook_usersettingsfragment_logged_in = 2131099703;
            
            // aapt resource value: 0x7f060038
            public const int com_facebook_usersettingsfragment_not_logged_in = 2131099704;
            
            // aapt resource value: 0x7f06001e
            public const int common_google_play_services_enable_button = 2131099678;
            
            // aapt resource value: 0x7f06001d
            public const int common_google_play_services_enable_text = 2131099677;
            
            // aapt resource value: 0x7f06001c
            public const int common_google_play_services_enable_title = 2131099676;
            
            // aapt resource value: 0x7f060017
            public const int common_google_play_services_error_notification_requested_by_msg = 2131099671;
            
            // aapt resource value: 0x7f06001b
            public const int common_google_play_services_install_button = 2131099675;
            
            // aapt resource value: 0x7f060019
            public const int common_google_play_services_install_text_phone = 2131099673;
            
            // aapt resource value: 0x7f06001a
            public const int common_google_play_services_install_text_tablet = 2131099674;
            
            // aapt resource value: 0x7f060018
            public const int common_google_play_services_install_title = 2131099672;
            
            // aapt resource value: 0x7f060024
            public const int common_google_play_services_invalid_account_text = 2131099684;
            
            // aapt resource value: 0x7f060023
            public const int common_google_play_services_invalid_account_title = 2131099683;
            
            // aapt resource value: 0x7f060016
            public const int common_google_play_services_needs_enabling_title = 2131099670;
            
            // aapt resource value: 0x7f060022
            public const int common_google_play_services_network_error_text = 2131099682;
            
            // aapt resource value: 0x7f060021
            public const int common_google_play_services_network_error_title = 2131099681;
            
            // aapt resource value: 0x7f060014
            public const int common_google_play_services_notification_needs_installation_title = 2131099668;
            
            // aapt resource value: 0x7f060015
            public const int common_google_play_services_notification_needs_update_title = 2131099669;
            
            // aapt resource value: 0x7f060013
            public const int common_google_play_services_notification_ticker = 2131099667;
            
            // aapt resource value: 0x7f060025
            public const int common_google_play_services_unknown_issue = 2131099685;
            
            // aapt resource value: 0x7f060028
            public const int common_google_play_services_unsupported_date_text = 2131099688;
            
            // aapt resource value: 0x7f060027
            public const int common_google_play_services_unsupported_text = 2131099687;
            
            // aapt resource value: 0x7f060026
            public const int common_google_play_services_unsupported_title = 2131099686;
            
            // aapt resource value: 0x7f060029
            public const int common_google_play_services_update_button = 2131099689;
            
            // aapt resource value: 0x7f060020
            public const int common_google_play_services_update_text = 2131099680;
            
            // aapt resource value: 0x7f06001f
            public const int common_google_play_services_update_title = 2131099679;
            
            // aapt resource value: 0x7f06002a
            public const int common_signin_button_text = 2131099690;
            
            // aapt resource value: 0x7f06002b
            public const int common_signin_button_text_long = 2131099691;
            
            // aapt resource value: 0x7f06004d
            public const int drawer_close = 2131099725;
            
            // aapt resource value: 0x7f06004c
            public const int drawer_open = 2131099724;
            
            // aapt resource value: 0x7f06002d
            public const int library_name = 2131099693;
            
            // aapt resource value: 0x7f060002
            public const int mr_media_route_button_content_description = 2131099650;
            
            // aapt resource value: 0x7f060004
            public const int mr_media_route_chooser_searching = 2131099652;
            
            // aapt resource value: 0x7f060003
            public const int mr_media_route_chooser_title = 2131099651;
            
            // aapt resource value: 0x7f060005
            public const int mr_media_route_controller_disconnect = 2131099653;
            
            // aapt resource value: 0x7f060000
            public const int mr_system_route_name = 2131099648;
            
            // aapt resource value: 0x7f060001
            public const int mr_user_route_category_name = 2131099649;
            
            // aapt resource value: 0x7f060059
            public const int post_button_text = 2131099737;
            
            // aapt resource value: 0x7f06005b
            public const int select_location = 2131099739;
            
            // aapt resource value: 0x7f06005c
            public const int tap_to_ask_different_question = 2131099740;
            
            // aapt resource value: 0x7f06002c
            public const int wallet_buy_button_place_holder = 2131099692;
            
            // aapt resource value: 0x7f06005d
            public const int whats_happening_here = 2131099741;
            
            // aapt resource value: 0x7f06005e
            public const int message_noSpecsOrSubmittals = 2131099742;
            
            // aapt resource value: 0x7f06005f
            public const int mb_error_location = 2131099743;
            
            // aapt resource value: 0x7f060060
            public const int label_unable_to_unvote = 2131099744;
            
            // aapt resource value: 0x7f060061
            public const int message_spec_unvote_complete = 2131099745;
            
            // aapt resource value: 0x7f060062
            public const int message_spec_unvote_request = 2131099746;
            
            // aapt resource value: 0x7f060063
            public const int error_invalid_email = 2131099747;
            
            // aapt resource value: 0x7f060064
            public const int error_invalid_password = 2131099748;
            
            // aapt resource value: 0x7f060065
            public const int label_nearby = 2131099749;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public partial class Style {
            
            // aapt resource value: 0x7f070098
            public const int Galratec_ActionBar = 2131165336;
            
            // aapt resource value: 0x7f070097
            public const int Galratec_ActionBar_Subtitle = 2131165335;
            
            // aapt resource value: 0x7f070099
            public const int Galratec_ActionBar_TabBar = 2131165337;
            
            // aapt resource value: 0x7f07009b
            public const int Galratec_ActionBar_TabText = 2131165339;
            
            // aapt resource value: 0x7f07009a
            public const int Galratec_ActionBar_TabView = 2131165338;
            
            // aapt resource value: 0x7f07009c
            public const int Galratec_ActionBar_Tall = 2131165340;
            
            // aapt resource value: 0x7f070067
            public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131165287;
            
            // aapt resource value: 0x7f070071
            public const int TextAppearance_AppCompat_Base_SearchResult = 2131165297;
            
            // aapt resource value: 0x7f070073
            public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131165299;
            
            // aapt resource value: 0x7f070072
            public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131165298;
            
            // aapt resource value: 0x7f07006d
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131165293;
            
            // aapt resource value: 0x7f07006e
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131165294;
            
            // aapt resource value: 0x7f070074
            public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131165300;
            
            // aapt resource value: 0x7f070076
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131165302;
            
            // aapt resource value: 0x7f070075
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131165301;
            
            // aapt resource value: 0x7f07006f
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131165295;
            
            // aapt resource value: 0x7f070070
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131165296;
            
            // aapt resource value: 0x7f070039
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131165241;
            
            // aapt resource value: 0x7f070038
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131165240;
            
            // aapt resource value: 0x7f070034
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131165236;
            
            // aapt resource value: 0x7f070035
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131165237;
            
            // aapt resource value: 0x7f070037
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131165239;
            
            // aapt resource value: 0x7f070036
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131165238;
            
            // aapt resource value: 0x7f07001e
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131165214;
            
            // aapt resource value: 0x7f07000a
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131165194;
            
            // aapt resource value: 0x7f07000c
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131165196;
            
            // aapt resource value: 0x7f070009
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131165193;
            
            // aapt resource value: 0x7f07000b
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131165195;
            
            // aapt resource value: 0x7f070022
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131165218;
            
            // aapt resource value: 0x7f070024
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131165220;
            
            // aapt resource value: 0x7f070021
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131165217;
            
            // aapt resource value: 0x7f070023
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131165219;
            
            // aapt resource value: 0x7f070058
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131165272;
            
            // aapt resource value: 0x7f07005a
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131165274;
            
            // aapt resource value: 0x7f07005c
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131165276;
            
            // aapt resource value: 0x7f070059
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131165273;
            
            // aapt resource value: 0x7f07005b
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131165275;
            
            // aapt resource value: 0x7f070055
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131165269;
            
            // aapt resource value: 0x7f070057
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131165271;
            
            // aapt resource value: 0x7f070054
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131165268;
            
            // aapt resource value: 0x7f070056
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131165270;
            
            // aapt resource value: 0x7f070065
            public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131165285;
            
            // aapt resource value: 0x7f070025
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131165221;
            
            // aapt resource value: 0x7f070032
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131165234;
            
            // aapt resource value: 0x7f070033
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131165235;
            
            // aapt resource value: 0x7f070066
            public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131165286;
            
            // aapt resource value: 0x7f07002c
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131165228;
            
            // aapt resource value: 0x7f07007b
            public const int Theme_AppCompat = 2131165307;
            
            // aapt resource value: 0x7f070087
            public const int Theme_AppCompat_Base_CompactMenu = 2131165319;
            
            // aapt resource value: 0x7f070088
            public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131165320;
            
            // aapt resource value: 0x7f070080
            public const int Theme_AppCompat_CompactMenu = 2131165312;
            
            // aapt resource value: 0x7f070081
            public const int Theme_AppCompat_CompactMenu_Dialog = 2131165313;
            
            // aapt resource value: 0x7f07007e
            public const int Theme_AppCompat_DialogWhenLarge = 2131165310;
            
            // aapt resource value: 0x7f07007c
            public const int Theme_AppCompat_Light = 2131165308;
            
            // aapt resource value: 0x7f07007d
            public const int Theme_AppCompat_Light_DarkActionBar = 2131165309;
            
            // aapt resource value: 0x7f07007f
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2131165311;
            
            // aapt resource value: 0x7f070082
            public const int Theme_Base = 2131165314;
            
            // aapt resource value: 0x7f070084
            public const int Theme_Base_AppCompat = 2131165316;
            
            // aapt resource value: 0x7f07008b
            public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131165323;
            
            // aapt resource value: 0x7f07008c
            public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131165324;
            
            // aapt resource value: 0x7f070089
            public const int Theme_Base_AppCompat_DialogWhenLarge = 2131165321;
            
            // aapt resource value: 0x7f07008d
            public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131165325;
            
            // aapt resource value: 0x7f070085
            public const int Theme_Base_AppCompat_Light = 2131165317;
            
            // aapt resource value: 0x7f070086
            public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131165318;
            
            // aapt resource value: 0x7f07008a
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131165322;
            
            // aapt resource value: 0x7f07008e
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131165326;
            
            // aapt resource value: 0x7f070083
            public const int Theme_Base_Light = 2131165315;
            
            // aapt resource value: 0x7f07008f
            public const int Theme_IAPTheme = 2131165327;
            
            // aapt resource value: 0x7f070002
            public const int Theme_MediaRouter = 2131165186;
            
            // aapt resource value: 0x7f070003
            public const int Theme_MediaRouter_Light = 2131165187;
            
            // aapt resource value: 0x7f07009e
            public const int Theme_Galratec = 2131165342;
            
            // aapt resource value: 0x7f07009f
            public const int Theme_Galratec_ActionBar_Tall = 2131165343;
            
            // aapt resource value: 0x7f07009d
            public const int Theme_Galratec_Splash = 2131165341;
            
            // aapt resource value: 0x7f070092
            public const int WalletFragmentDefaultButtonTextAppearance = 2131165330;
            
            // aapt resource value: 0x7f070091
            public const int WalletFragmentDefaultDetailsHeaderTextAppearance = 2131165329;
            
            // aapt resource value: 0x7f070090
            public const int WalletFragmentDefaultDetailsTextAppearance = 2131165328;
            
            // aapt resource value: 0x7f070093
            public const int WalletFragmentDefaultStyle = 2131165331;
            
            // aapt resource value: 0x7f070004
            public const int Widget_AppCompat_ActionBar = 2131165188;
            
            // aapt resource value: 0x7f070006
            public const int Widget_AppCompat_ActionBar_Solid = 2131165190;
            
            // aapt resource value: 0x7f070015
            public const int Widget_AppCompat_ActionBar_TabBar = 2131165205;
            
            // aapt resource value: 0x7f07001b
            public const int Widget_AppCompat_ActionBar_TabText = 2131165211;
            
            // aapt resource value: 0x7f070018
            public const int Widget_AppCompat_ActionBar_TabView = 2131165208;
            
            // aapt resource value: 0x7f07000f
            public const int Widget_AppCompat_ActionButton = 2131165199;
            
            // aapt resource value: 0x7f070011
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131165201;
            
            // aapt resource value: 0x7f070013
            public const int Widget_AppCompat_ActionButton_Overflow = 2131165203;
            
            // aapt resource value: 0x7f07001f
            public const int Widget_AppCompat_ActionMode = 2131165215;
            
            // aapt resource value: 0x7f07003c
            public const int Widget_AppCompat_ActivityChooserView = 2131165244;
            
            // aapt resource value: 0x7f07003a
            public const int Widget_AppCompat_AutoCompleteTextView = 2131165242;
            
            // aapt resource value: 0x7f07003e
            public const int Widget_AppCompat_Base_ActionBar = 2131165246;
            
            // aapt resource value: 0x7f070040
            public const int Widget_AppCompat_Base_ActionBar_Solid = 2131165248;
            
            // aapt resource value: 0x7f070049
            public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131165257;
            
            // aapt resource value: 0x7f07004f
            public const int Widget_AppCompat_Base_ActionBar_TabText = 2131165263;
            
            // aapt resource value: 0x7f07004c
            public const int Widget_AppCompat_Base_ActionBar_TabView = 2131165260;
            
            // aapt resource value: 0x7f070043
            public const int Widget_AppCompat_Base_ActionButton = 2131165251;
            
            // aapt resource value: 0x7f070045
            public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131165253;
            
            // aapt resource value: 0x7f070047
            public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131165255;
            
            // aapt resource value: 0x7f070052
            public const int Widget_AppCompat_Base_ActionMode = 2131165266;
            
            // aapt resource value: 0x7f070079
            public const int Widget_AppCompat_Base_ActivityChooserView = 2131165305;
            
            // aapt resource value: 0x7f070077
            public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131165303;
            
            // aapt resource value: 0x7f070061
            public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131165281;
            
            // aapt resource value: 0x7f070069
            public const int Widget_AppCompat_Base_ListPopupWindow = 2131165289;
            
            // aapt resource value: 0x7f070063
            public const int Widget_AppCompat_Base_ListView_DropDown = 2131165283;
            
            // aapt resource value: 0x7f070068
            public const int Widget_AppCompat_Base_ListView_Menu = 2131165288;
            
            // aapt resource value: 0x7f07006b
            public const int Widget_AppCompat_Base_PopupMenu = 2131165291;
            
            // aapt resource value: 0x7f07005e
            public const int Widget_AppCompat_Base_ProgressBar = 2131165278;
            
            // aapt resource value: 0x7f07005d
            public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131165277;
            
            // aapt resource value: 0x7f07005f
            public const int Widget_AppCompat_Base_Spinner = 2131165279;
            
            // aapt resource value: 0x7f070028
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131165224;
            
            // aapt resource value: 0x7f070005
            public const int Widget_AppCompat_Light_ActionBar = 2131165189;
            
            // aapt resource value: 0x7f070007
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131165191;
            
            // aapt resource value: 0x7f070008
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131165192;
            
            // aapt resource value: 0x7f070016
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131165206;
            
            // aapt resource value: 0x7f070017
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131165207;
            
            // aapt resource value: 0x7f07001c
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131165212;
            
            // aapt resource value: 0x7f07001d
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131165213;
            
            // aapt resource value: 0x7f070019
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131165209;
            
            // aapt resource value: 0x7f07001a
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131165210;
            
            // aapt resource value: 0x7f070010
            public const int Widget_AppCompat_Light_ActionButton = 2131165200;
            
            // aapt resource value: 0x7f070012
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131165202;
            
            // aapt resource value: 0x7f070014
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131165204;
            
            // aapt resource value: 0x7f070020
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131165216;
            
            // aapt resource value: 0x7f07003d
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131165245;
            
            // aapt resource value: 0x7f07003b
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131165243;
            
            // aapt resource value: 0x7f07003f
            public const int Widget_AppCompat_Light_Base_ActionBar = 2131165247;
            
            // aapt resource value: 0x7f070041
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131165249;
            
            // aapt resource value: 0x7f070042
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131165250;
            
            // aapt resource value: 0x7f07004a
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131165258;
            
            // aapt resource value: 0x7f07004b
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131165259;
            
            // aapt resource value: 0x7f070050
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131165264;
            
            // aapt resource value: 0x7f070051
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131165265;
            
            // aapt resource value: 0x7f07004d
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131165261;
            
            // aapt resource value: 0x7f07004e
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131165262;
            
            // aapt resource value: 0x7f070044
            public const int Widget_AppCompat_Light_Base_ActionButton = 2131165252;
            
            // aapt resource value: 0x7f070046
            public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131165254;
            
            // aapt resource value: 0x7f070048
            public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131165256;
            
            // aapt resource value: 0x7f070053
            public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131165267;
            
            // aapt resource value: 0x7f07007a
            public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131165306;
            
            // aapt resource value: 0x7f070078
            public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131165304;
            
            // aapt resource value: 0x7f070062
            public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131165282;
            
            // aapt resource value: 0x7f07006a
            public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131165290;
            
            // aapt resource value: 0x7f070064
            public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131165284;
            
            // aapt resource value: 0x7f07006c
            public const int Widget_AppCompat_Light_Base_PopupMenu = 2131165292;
            
            // aapt resource value: 0x7f070060
            public const int Widget_AppCompat_Light_Base_Spinner = 2131165280;
            
            // aapt resource value: 0x7f070029
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131165225;
            
            // aapt resource value: 0x7f07002e
            public const int Widget_AppCompat_Light_ListPopupWindow = 2131165230;
            
            // aapt resource value: 0x7f07002b
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131165227;
            
            // aapt resource value: 0x7f070030
            public const int Widget_AppCompat_Light_PopupMenu = 2131165232;
            
            // aapt resource value: 0x7f070027
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131165223;
            
            // aapt resource value: 0x7f07002d
            public const int Widget_AppCompat_ListPopupWindow = 2131165229;
            
            // aapt resource value: 0x7f07002a
            public const int Widget_AppCompat_ListView_DropDown = 2131165226;
            
            // aapt resource value: 0x7f070031
            public const int Widget_AppCompat_ListView_Menu = 2131165233;
            
            // aapt resource value: 0x7f07002f
            public const int Widget_AppCompat_PopupMenu = 2131165231;
            
            // aapt resource value: 0x7f07000e
            public const int Widget_AppCompat_ProgressBar = 2131165198;
            
            // aapt resource value: 0x7f07000d
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131165197;
            
            // aapt resource value: 0x7f070026
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131165222;
            
            // aapt resource value: 0x7f070001
            public const int Widget_MediaRouter_Light_MediaRouteButton = 2131165185;
            
            // aapt resource value: 0x7f070000
            public const int Widget_MediaRouter_MediaRouteButton = 2131165184;
            
            // aapt resource value: 0x7f070094
            public const int com_facebook_loginview_default_style = 2131165332;
            
            // aapt resource value: 0x7f070095
            public const int com_facebook_loginview_silver_style = 2131165333;
            
            // aapt resource value: 0x7f070096
            public const int tooltip_bubble_text = 2131165334;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public partial class Xml {
            
            // aapt resource value: 0x7f050000
            public const int analytics_general_config = 2131034112;
            
            // aapt resource value: 0x7f050001
            public const int analytics_tracker_global_config = 2131034113;
            
            // aapt resource value: 0x7f050002
            public const int analytics_tracker_global_config_dev = 2131034114;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
        
        public partial class Styleable {
            
            public static int[] ActionBar = new int[] {
                    2130772010,
                    2130772011,
                    2130772012,
                    2130772013,
                    2130772014,
                    2130772015,
                    2130772016,
                    2130772017,
                    2130772018,
                    2130772019,
                    2130772020,
                    2130772021,
                    2130772022,
                    2130772023,
                    2130772024,
                    2130772025,
                    2130772026,
                    2130772027,
                    2130772028};
            
            // aapt resource value: 10
            public const int ActionBar_background = 10;
            
            // aapt resource value: 12
            public const int ActionBar_backgroundSplit = 12;
            
            // aapt resource value: 11
            public const int ActionBar_backgroundStacked = 11;
            
            // aapt resource value: 13
            public const int ActionBar_customNavigationLayout = 13;
            
            // aapt resource value: 3
            public const int ActionBar_displayOptions = 3;
            
            // aapt resource value: 9
            public const int ActionBar_divider = 9;
            
            // aapt resource value: 1
            public const int ActionBar_height = 1;
            
            // aapt resource value: 14
            public const int ActionBar_homeLayout = 14;
            
            // aapt resource value: 7
            public const int ActionBar_icon = 7;
            
            // aapt resource value: 16
            public const int ActionBar_indeterminateProgressStyle = 16;
            
            // aapt resource value: 18
            public const int ActionBar_itemPadding = 18;
            
            // aapt resource value: 8
            public const int ActionBar_logo = 8;
            
            // aapt resource value: 2
            public const int ActionBar_navigationMode = 2;
            
            // aapt resource value: 17
            public const int ActionBar_progressBarPadding = 17;
            
            // aapt resource value: 15
            public const int ActionBar_progressBarStyle = 15;
            
            // aapt resource value: 4
            public const int ActionBar_subtitle = 4;
            
            // aapt resource value: 6
            public const int ActionBar_subtitleTextStyle = 6;
            
            // aapt resource value: 0
            public const int ActionBar_title = 0;
            
            // aapt resource value: 5
            public const int ActionBar_titleTextStyle = 5;
            
            public static int[] ActionBarLayout = new int[] {
                    16842931};
            
            // aapt resource value: 0
            public const int ActionBarLayout_android_layout_gravity = 0;
            
            public static int[] ActionBarWindow = new int[] {
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979};
            
            // aapt resource value: 0
            public const int ActionBarWindow_windowActionBar = 0;
            
            // aapt resource value: 1
            public const int ActionBarWindow_windowActionBarOverlay = 1;
            
            // aapt resource value: 6
            public const int ActionBarWindow_windowFixedHeightMajor = 6;
            
            // aapt resource value: 4
            public const int ActionBarWindow_windowFixedHeightMinor = 4;
            
            // aapt resource value: 3
            public const int ActionBarWindow_windowFixedWidthMajor = 3;
            
            // aapt resource value: 5
            public const int ActionBarWindow_windowFixedWidthMinor = 5;
            
            // aapt resource value: 2
            public const int ActionBarWindow_windowSplitActionBar = 2;
            
            public static int[] ActionMenuItemView = new int[] {
                    16843071};
            
            // aapt resource value: 0
            public const int ActionMenuItemView_android_minWidth = 0;
            
            public static int[] ActionMenuView;
            
            public static int[] ActionMode = new int[] {
                    2130772011,
                    2130772015,
                    2130772016,
                    2130772020,
                    2130772022};
            
            // aapt resource value: 3
            public const int ActionMode_background = 3;
            
            // aapt resource value: 4
            public const int ActionMode_backgroundSplit = 4;
            
            // aapt resource value: 0
            public const int ActionMode_height = 0;
            
            // aapt resource value: 2
            public const int ActionMode_subtitleTextStyle = 2;
            
            // aapt resource value: 1
            public const int ActionMode_titleTextStyle = 1;
            
            public static int[] ActivityChooserView = new int[] {
                    2130772079,
                    2130772080};
            
            // aapt resource value: 1
            public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
            
            // aapt resource value: 0
            public const int ActivityChooserView_initialActivityCount = 0;
            
            public static int[] AdsAttrs = new int[] {
                    2130772083,
                    2130772084,
                    2130772085};
            
            // aapt resource value: 0
            public const int AdsAttrs_adSize = 0;
            
            // aapt resource value: 1
            public const int AdsAttrs_adSizes = 1;
            
            // aapt resource value: 2
            public const int AdsAttrs_adUnitId = 2;
            
            public static int[] CompatTextView = new int[] {
                    2130772082};
            
            // aapt resource value: 0
            public const int CompatTextView_textAllCaps = 0;
            
            public static int[] LinearLayoutICS = new int[] {
                    2130772019,
                    2130772058,
                    2130772059};
            
            // aapt resource value: 0
            public const int LinearLayoutICS_divider = 0;
            
            // aapt resource value: 2
            public const int LinearLayoutICS_dividerPadding = 2;
            
            // aapt resource value: 1
            public const int LinearLayoutICS_showDividers = 1;
            
            public static int[] MapAttrs = new int[] {
                    2130772086,
                    2130772087,
                    2130772088,
                    2130772089,
                    2130772090,
                    2130772091,
                    2130772092,
                    2130772093,
                    2130772094,
                    2130772095,
                    2130772096,
                    2130772097,
                    2130772098,
                    2130772099};
            
            // aapt resource value: 1
            public const int MapAttrs_cameraBearing = 1;
            
            // aapt resource value: 2
            public const int MapAttrs_cameraTargetLat = 2;
            
            // aapt resource value: 3
            public const int MapAttrs_cameraTargetLng = 3;
            
            // aapt resource value: 4
            public const int MapAttrs_cameraTilt = 4;
            
            // aapt resource value: 5
            public const int MapAttrs_cameraZoom = 5;
            
            // aapt resource value: 0
            public const int MapAttrs_mapType = 0;
            
            // aapt resource value: 6
            public const int MapAttrs_uiCompass = 6;
            
            // aapt resource value: 7
            public const int MapAttrs_uiRotateGestures = 7;
            
            // aapt resource value: 8
            public const int MapAttrs_uiScrollGestures = 8;
            
            // aapt resource value: 9
            public const int MapAttrs_uiTiltGestures = 9;
            
            // aapt resource value: 10
            public const int MapAttrs_uiZoomControls = 10;
            
            // aapt resource value: 11
            public const int MapAttrs_uiZoomGestures = 11;
            
            // aapt resource value: 12
            public const int MapAttrs_useViewLifecycle = 12;
            
            // aapt resource value: 13
            public const int MapAttrs_zOrderOnTop = 13;
            
            public static int[] MediaRouteButton = new int[] {
                    16843071,
                    16843072,
                    2130771968};
            
            // aapt resource value: 1
            public const int MediaRouteButton_android_minHeight = 1;
            
            // aapt resource value: 0
            public const int MediaRouteButton_android_minWidth = 0;
            
            // aapt resource value: 2
            public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
            
            public static int[] MenuGroup = new int[] {
                    16842766,
                    16842960,
                    16843156,
                    16843230,
                    16843231,
                    16843232};
            
            // aapt resource value: 5
            public const int MenuGroup_android_checkableBehavior = 5;
            
            // aapt resource value: 0
            public const int MenuGroup_android_enabled = 0;
            
            // aapt resource value: 1
            public const int MenuGroup_android_id = 1;
            
            // aapt resource value: 3
            public const int MenuGroup_android_menuCategory = 3;
            
            // aapt resource value: 4
            public const int MenuGroup_android_orderInCategory = 4;
            
            // aapt resource value: 2
            public const int MenuGroup_android_visible = 2;
            
            public static int[] MenuItem = new int[] {
                    16842754,
                    16842766,
                    16842960,
                    16843014,
                    16843156,
                    16843230,
                    16843231,
                    16843233,
                    16843234,
                    16843235,
                    16843236,
                    16843237,
                    16843375,
                    2130772050,
                    2130772051,
                    2130772052,
                    2130772053};
            
            // aapt resource value: 14
            public const int MenuItem_actionLayout = 14;
            
            // aapt resource value: 16
            public const int MenuItem_actionProviderClass = 16;
            
            // aapt resource value: 15
            public const int MenuItem_actionViewClass = 15;
            
            // aapt resource value: 9
            public const int MenuItem_android_alphabeticShortcut = 9;
            
            // aapt resource value: 11
            public const int MenuItem_android_checkable = 11;
            
            // aapt resource value: 3
            public const int MenuItem_android_checked = 3;
            
            // aapt resource value: 1
            public const int MenuItem_android_enabled = 1;
            
            // aapt resource value: 0
            public const int MenuItem_android_icon = 0;
            
            // aapt resource value: 2
            public const int MenuItem_android_id = 2;
            
            // aapt resource value: 5
            public const int MenuItem_android_menuCategory = 5;
            
            // aapt resource value: 10
            public const int MenuItem_android_numericShortcut = 10;
            
            // aapt resource value: 12
            public const int MenuItem_android_onClick = 12;
            
            // aapt resource value: 6
            public const int MenuItem_android_orderInCategory = 6;
            
            // aapt resource value: 7
            public const int MenuItem_android_title = 7;
            
            // aapt resource value: 8
            public const int MenuItem_android_titleCondensed = 8;
            
            // aapt resource value: 4
            public const int MenuItem_android_visible = 4;
            
            // aapt resource value: 13
            public const int MenuItem_showAsAction = 13;
            
            public static int[] MenuView = new int[] {
                    16842926,
                    16843052,
                    16843053,
                    16843054,
                    16843055,
                    16843056,
                    16843057,
                    16844079};
            
            // aapt resource value: 4
            public const int MenuView_android_headerBackground = 4;
            
            // aapt resource value: 2
            public const int MenuView_android_horizontalDivider = 2;
            
            // aapt resource value: 5
            public const int MenuView_android_itemBackground = 5;
            
            // aapt resource value: 6
            public const int MenuView_android_itemIconDisabledAlpha = 6;
            
            // aapt resource value: 1
            public const int MenuView_android_itemTextAppearance = 1;
            
            // aapt resource value: 7
            public const int MenuView_android_preserveIconSpacing = 7;
            
            // aapt resource value: 3
            public const int MenuView_android_verticalDivider = 3;
            
            // aapt resource value: 0
            public const int MenuView_android_windowAnimationStyle = 0;
            
            public static int[] MvxBinding = new int[] {
                    2130772133,
                    2130772134};
            
            // aapt resource value: 0
            public const int MvxBinding_MvxBind = 0;
            
            // aapt resource value: 1
            public const int MvxBinding_MvxLang = 1;
            
            public static int[] MvxImageView = new int[] {
                    2130772138};
            
            // aapt resource value: 0
            public const int MvxImageView_MvxSource = 0;
            
            public static int[] MvxListView = new int[] {
                    2130772135,
                    2130772136,
                    2130772137};
            
            // aapt resource value: 2
            public const int MvxListView_GroupItemTemplate = 2;
            
            // aapt resource value: 1
            public const int MvxListView_MvxDropDownItemTemplate = 1;
            
            // aapt resource value: 0
            public const int MvxListView_MvxItemTemplate = 0;
            
            public static int[] SearchView = new int[] {
                    16843039,
                    16843296,
                    16843364,
                    2130772063,
                    2130772064};
            
            // aapt resource value: 2
            public const int SearchView_android_imeOptions = 2;
            
            // aapt resource value: 1
            public const int SearchView_android_inputType = 1;
            
            // aapt resource value: 0
            public const int SearchView_android_maxWidth = 0;
            
            // aapt resource value: 3
            public const int SearchView_iconifiedByDefault = 3;
            
            // aapt resource value: 4
            public const int SearchView_queryHint = 4;
            
            public static int[] Spinner = new int[] {
                    16842927,
                    16843125,
                    16843126,
                    16843362,
                    16843436,
                    16843437,
                    2130772054,
                    2130772055,
                    2130772056,
                    2130772057};
            
            // aapt resource value: 4
            public const int Spinner_android_dropDownHorizontalOffset = 4;
            
            // aapt resource value: 1
            public const int Spinner_android_dropDownSelector = 1;
            
            // aapt resource value: 5
            public const int Spinner_android_dropDownVerticalOffset = 5;
            
            // aapt resource value: 3
            public const int Spinner_android_dropDownWidth = 3;
            
            // aapt resource value: 0
            public const int Spinner_android_gravity = 0;
            
            // aapt resource value: 2
            public const int Spinner_android_popupBackground = 2;
            
            // aapt resource value: 9
            public const int Spinner_disableChildrenWhenDisabled = 9;
            
            // aapt resource value: 8
            public const int Spinner_popupPromptView = 8;
            
            // aapt resource value: 6
            public const int Spinner_prompt = 6;
            
            // aapt resource value: 7
            public const int Spinner_spinnerMode = 7;
            
            public static int[] Theme = new int[] {
                    2130772044,
                    2130772045,
                    2130772046,
                    2130772047,
                    2130772048,
                    2130772049};
            
            // aapt resource value: 0
            public const int Theme_actionDropDownStyle = 0;
            
            // aapt resource value: 1
            public const int Theme_dropdownListPreferredItemHeight = 1;
            
            // aapt resource value: 5
            public const int Theme_listChoiceBackgroundIndicator = 5;
            
            // aapt resource value: 4
            public const int Theme_panelMenuListTheme = 4;
            
            // aapt resource value: 3
            public const int Theme_panelMenuListWidth = 3;
            
            // aapt resource value: 2
            public const int Theme_popupMenuStyle = 2;
            
            public static int[] View = new int[] {
                    16842970,
                    2130772029,
                    2130772030};
            
            // aapt resource value: 0
            public const int View_android_focusable = 0;
            
            // aapt resource value: 2
            public const int View_paddingEnd = 2;
            
            // aapt resource value: 1
            public const int View_paddingStart = 1;
            
            public static int[] WalletFragmentOptions = new int[] {
                    2130772100,
                    2130772101,
                    2130772102,
                    2130772103};
            
            // aapt resource value: 1
            public const int WalletFragmentOptions_environment = 1;
            
            // aapt resource value: 3
            public const int WalletFragmentOptions_fragmentMode = 3;
            
            // aapt resource value: 2
            public const int WalletFragmentOptions_fragmentStyle = 2;
            
            // aapt resource value: 0
            public const int WalletFragmentOptions_theme = 0;
            
            public static int[] WalletFragmentStyle = new int[] {
                    2130772104,
                    2130772105,
                    2130772106,
                    2130772107,
                    2130772108,
                    2130772109,
                    2130772110,
                    2130772111,
                    2130772112,
                    2130772113,
                    2130772114};
            
            // aapt resource value: 3
            public const int WalletFragmentStyle_buyButtonAppearance = 3;
            
            // aapt resource value: 0
            public const int WalletFragmentStyle_buyButtonHeight = 0;
            
            // aapt resource value: 2
            public const int WalletFragmentStyle_buyButtonText = 2;
            
            // aapt resource value: 1
            public const int WalletFragmentStyle_buyButtonWidth = 1;
            
            // aapt resource value: 6
            public const int WalletFragmentStyle_maskedWalletDetailsBackground = 6;
            
            // aapt resource value: 8
            public const int WalletFragmentStyle_maskedWalletDetailsButtonBackground = 8;
            
            // aapt resource value: 7
            public const int WalletFragmentStyle_maskedWalletDetailsButtonTextAppearance = 7;
            
            // aapt resource value: 5
            public const int WalletFragmentStyle_maskedWalletDetailsHeaderTextAppearance = 5;
            
            // aapt resource value: 10
            public const int WalletFragmentStyle_maskedWalletDetailsLogoImageType = 10;
            
            // aapt resource value: 9
            public const int WalletFragmentStyle_maskedWalletDetailsLogoTextColor = 9;
            
            // aapt resource value: 4
            public const int WalletFragmentStyle_maskedWalletDetailsTextAppearance = 4;
            
            public static int[] com_facebook_friend_picker_fragment = new int[] {
                    2130772122};
            
            // aapt resource value: 0
            public const int com_facebook_friend_picker_fragment_multi_select = 0;
            
            public static int[] com_facebook_login_view = new int[] {
                    2130772127,
                    2130772128,
                    2130772129,
                    2130772130};
            
            // aapt resource value: 0
            public const int com_facebook_login_view_confirm_logout = 0;
            
            // aapt resource value: 1
            public const int com_facebook_login_view_fetch_user_info = 1;
            
            // aapt resource value: 2
            public const int com_facebook_login_view_login_text = 2;
            
            // aapt resource value: 3
            public const int com_facebook_login_view_logout_text = 3;
            
            public static int[] com_facebook_picker_fragment = new int[] {
                    2130772115,
                    2130772116,
                    2130772117,
                    2130772118,
                    2130772119,
                    2130772120,
                    2130772121};
            
            // aapt resource value: 6
            public const int com_facebook_picker_fragment_done_button_background = 6;
            
            // aapt resource value: 4
            public const int com_facebook_picker_fragment_done_button_text = 4;
            
            // aapt resource value: 1
            public const int com_facebook_picker_fragment_extra_fields = 1;
            
            // aapt resource value: 0
            public const int com_facebook_picker_fragment_show_pictures = 0;
            
            // aapt resource value: 2
            public const int com_facebook_picker_fragment_show_title_bar = 2;
            
            // aapt resource value: 5
            public const int com_facebook_picker_fragment_title_bar_background = 5;
            
            // aapt resource value: 3
            public const int com_facebook_picker_fragment_title_text = 3;
            
            public static int[] com_facebook_place_picker_fragment = new int[] {
                    2130772123,
                    2130772124,
                    2130772125,
                    2130772126};
            
            // aapt resource value: 0
            public const int com_facebook_place_picker_fragment_radius_in_meters = 0;
            
            // aapt resource value: 1
            public const int com_facebook_place_picker_fragment_results_limit = 1;
            
            // aapt resource value: 2
            public const int com_facebook_place_picker_fragment_search_text = 2;
            
            // aapt resource value: 3
            public const int com_facebook_place_picker_fragment_show_search_box = 3;
            
            public static int[] com_facebook_profile_picture_view = new int[] {
                    2130772131,
                    2130772132};
            
            // aapt resource value: 1
            public const int com_facebook_profile_picture_view_is_cropped = 1;
            
            // aapt resource value: 0
            public const int com_facebook_profile_picture_view_preset_size = 0;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
