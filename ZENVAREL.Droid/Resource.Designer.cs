#pragma warning disable 1591

namespace ZENVAREL.Droid
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
		}

		public class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			// aapt resource value: 2131034112
			public const int ga_autoActivityTracking = 2131034112;
			
			// aapt resource value: 2131034113
			public const int ga_reportUncaughtExceptions = 2131034113;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}

		public class Color
		{
			// aapt resource value: 2131099692
			public const int aliceblue = 2131099692;
			
			// aapt resource value: 2131099682
			public const int antiquewhite = 2131099682;
			
			// aapt resource value: 2131099772
			public const int aqua = 2131099772;
			
			// aapt resource value: 2131099745
			public const int aquamarine = 2131099745;
			
			// aapt resource value: 2131099690
			public const int azure = 2131099690;
			
			// aapt resource value: 2131099687
			public const int beige = 2131099687;
			
			// aapt resource value: 2131099661
			public const int bisque = 2131099661;
			
			// aapt resource value: 2131099787
			public const int black = 2131099787;
			
			// aapt resource value: 2131099659
			public const int blanchedalmond = 2131099659;
			
			// aapt resource value: 2131099783
			public const int blue = 2131099783;
			
			// aapt resource value: 2131099738
			public const int blueviolet = 2131099738;
			
			// aapt resource value: 2131099726
			public const int brown = 2131099726;
			
			// aapt resource value: 2131099700
			public const int burlywood = 2131099700;
			
			// aapt resource value: 2131099756
			public const int cadetblue = 2131099756;
			
			// aapt resource value: 2131099746
			public const int chartreuse = 2131099746;
			
			// aapt resource value: 2131099710
			public const int chocolate = 2131099710;
			
			// aapt resource value: 2131099671
			public const int coral = 2131099671;
			
			// aapt resource value: 2131099755
			public const int cornflowerblue = 2131099755;
			
			// aapt resource value: 2131099655
			public const int cornsilk = 2131099655;
			
			// aapt resource value: 2131099703
			public const int crimson = 2131099703;
			
			// aapt resource value: 2131099773
			public const int cyan = 2131099773;
			
			// aapt resource value: 2131099785
			public const int darkblue = 2131099785;
			
			// aapt resource value: 2131099779
			public const int darkcyan = 2131099779;
			
			// aapt resource value: 2131099718
			public const int darkgoldenrod = 2131099718;
			
			// aapt resource value: 2131099725
			public const int darkgray = 2131099725;
			
			// aapt resource value: 2131099782
			public const int darkgreen = 2131099782;
			
			// aapt resource value: 2131099715
			public const int darkkhaki = 2131099715;
			
			// aapt resource value: 2131099736
			public const int darkmagenta = 2131099736;
			
			// aapt resource value: 2131099757
			public const int darkolivegreen = 2131099757;
			
			// aapt resource value: 2131099670
			public const int darkorange = 2131099670;
			
			// aapt resource value: 2131099729
			public const int darkorchid = 2131099729;
			
			// aapt resource value: 2131099737
			public const int darkred = 2131099737;
			
			// aapt resource value: 2131099697
			public const int darksalmon = 2131099697;
			
			// aapt resource value: 2131099734
			public const int darkseagreen = 2131099734;
			
			// aapt resource value: 2131099760
			public const int darkslateblue = 2131099760;
			
			// aapt resource value: 2131099766
			public const int darkslategray = 2131099766;
			
			// aapt resource value: 2131099777
			public const int darkturquoise = 2131099777;
			
			// aapt resource value: 2131099731
			public const int darkviolet = 2131099731;
			
			// aapt resource value: 2131099675
			public const int deeppink = 2131099675;
			
			// aapt resource value: 2131099778
			public const int deepskyblue = 2131099778;
			
			// aapt resource value: 2131099753
			public const int dimgray = 2131099753;
			
			// aapt resource value: 2131099770
			public const int dodgerblue = 2131099770;
			
			// aapt resource value: 2131099719
			public const int firebrick = 2131099719;
			
			// aapt resource value: 2131099653
			public const int floralwhite = 2131099653;
			
			// aapt resource value: 2131099768
			public const int forestgreen = 2131099768;
			
			// aapt resource value: 2131099676
			public const int fuchsia = 2131099676;
			
			// aapt resource value: 2131099702
			public const int gainsboro = 2131099702;
			
			// aapt resource value: 2131099684
			public const int ghostwhite = 2131099684;
			
			// aapt resource value: 2131099665
			public const int gold = 2131099665;
			
			// aapt resource value: 2131099705
			public const int goldenrod = 2131099705;
			
			// aapt resource value: 2131099741
			public const int gray = 2131099741;
			
			// aapt resource value: 2131099781
			public const int green = 2131099781;
			
			// aapt resource value: 2131099723
			public const int greenyellow = 2131099723;
			
			// aapt resource value: 2131099691
			public const int honeydew = 2131099691;
			
			// aapt resource value: 2131099672
			public const int hotpink = 2131099672;
			
			// aapt resource value: 2131099712
			public const int indianred = 2131099712;
			
			// aapt resource value: 2131099758
			public const int indigo = 2131099758;
			
			// aapt resource value: 2131099649
			public const int ivory = 2131099649;
			
			// aapt resource value: 2131099693
			public const int khaki = 2131099693;
			
			// aapt resource value: 2131099698
			public const int lavender = 2131099698;
			
			// aapt resource value: 2131099657
			public const int lavenderblush = 2131099657;
			
			// aapt resource value: 2131099747
			public const int lawngreen = 2131099747;
			
			// aapt resource value: 2131099654
			public const int lemonchiffon = 2131099654;
			
			// aapt resource value: 2131099724
			public const int lightblue = 2131099724;
			
			// aapt resource value: 2131099694
			public const int lightcoral = 2131099694;
			
			// aapt resource value: 2131099699
			public const int lightcyan = 2131099699;
			
			// aapt resource value: 2131099680
			public const int lightgoldenrodyellow = 2131099680;
			
			// aapt resource value: 2131099733
			public const int lightgreen = 2131099733;
			
			// aapt resource value: 2131099708
			public const int lightgrey = 2131099708;
			
			// aapt resource value: 2131099667
			public const int lightpink = 2131099667;
			
			// aapt resource value: 2131099669
			public const int lightsalmon = 2131099669;
			
			// aapt resource value: 2131099769
			public const int lightseasreen = 2131099769;
			
			// aapt resource value: 2131099739
			public const int lightskyblue = 2131099739;
			
			// aapt resource value: 2131099749
			public const int lightslategray = 2131099749;
			
			// aapt resource value: 2131099721
			public const int lightsteelblue = 2131099721;
			
			// aapt resource value: 2131099650
			public const int lightyellow = 2131099650;
			
			// aapt resource value: 2131099775
			public const int lime = 2131099775;
			
			// aapt resource value: 2131099765
			public const int limegreen = 2131099765;
			
			// aapt resource value: 2131099681
			public const int linen = 2131099681;
			
			// aapt resource value: 2131099677
			public const int magenta = 2131099677;
			
			// aapt resource value: 2131099744
			public const int maroon = 2131099744;
			
			// aapt resource value: 2131099754
			public const int mediumaquamarine = 2131099754;
			
			// aapt resource value: 2131099784
			public const int mediumblue = 2131099784;
			
			// aapt resource value: 2131099717
			public const int mediumorchid = 2131099717;
			
			// aapt resource value: 2131099732
			public const int mediumpurple = 2131099732;
			
			// aapt resource value: 2131099764
			public const int mediumseagreen = 2131099764;
			
			// aapt resource value: 2131099748
			public const int mediumslateblue = 2131099748;
			
			// aapt resource value: 2131099776
			public const int mediumspringgreen = 2131099776;
			
			// aapt resource value: 2131099759
			public const int mediumturquoise = 2131099759;
			
			// aapt resource value: 2131099713
			public const int mediumvioletred = 2131099713;
			
			// aapt resource value: 2131099771
			public const int midnightblue = 2131099771;
			
			// aapt resource value: 2131099685
			public const int mintcream = 2131099685;
			
			// aapt resource value: 2131099660
			public const int mistyrose = 2131099660;
			
			// aapt resource value: 2131099662
			public const int moccasin = 2131099662;
			
			// aapt resource value: 2131099663
			public const int navajowhite = 2131099663;
			
			// aapt resource value: 2131099786
			public const int navy = 2131099786;
			
			// aapt resource value: 2131099679
			public const int oldlace = 2131099679;
			
			// aapt resource value: 2131099742
			public const int olive = 2131099742;
			
			// aapt resource value: 2131099751
			public const int olivedrab = 2131099751;
			
			// aapt resource value: 2131099668
			public const int orange = 2131099668;
			
			// aapt resource value: 2131099674
			public const int orangered = 2131099674;
			
			// aapt resource value: 2131099706
			public const int orchid = 2131099706;
			
			// aapt resource value: 2131099743
			public const int ourple = 2131099743;
			
			// aapt resource value: 2131099695
			public const int palegoldenrod = 2131099695;
			
			// aapt resource value: 2131099730
			public const int palegreen = 2131099730;
			
			// aapt resource value: 2131099722
			public const int paleturquoise = 2131099722;
			
			// aapt resource value: 2131099704
			public const int palevioletred = 2131099704;
			
			// aapt resource value: 2131099658
			public const int papayawhip = 2131099658;
			
			// aapt resource value: 2131099664
			public const int peachpuff = 2131099664;
			
			// aapt resource value: 2131099711
			public const int peru = 2131099711;
			
			// aapt resource value: 2131099666
			public const int pink = 2131099666;
			
			// aapt resource value: 2131099701
			public const int plum = 2131099701;
			
			// aapt resource value: 2131099720
			public const int powderblue = 2131099720;
			
			// aapt resource value: 2131099678
			public const int red = 2131099678;
			
			// aapt resource value: 2131099716
			public const int rosybrown = 2131099716;
			
			// aapt resource value: 2131099762
			public const int royalblue = 2131099762;
			
			// aapt resource value: 2131099735
			public const int saddlebrown = 2131099735;
			
			// aapt resource value: 2131099683
			public const int salmon = 2131099683;
			
			// aapt resource value: 2131099689
			public const int sandybrown = 2131099689;
			
			// aapt resource value: 2131099767
			public const int seagreen = 2131099767;
			
			// aapt resource value: 2131099656
			public const int seashell = 2131099656;
			
			// aapt resource value: 2131099727
			public const int sienna = 2131099727;
			
			// aapt resource value: 2131099714
			public const int silver = 2131099714;
			
			// aapt resource value: 2131099740
			public const int skyblue = 2131099740;
			
			// aapt resource value: 2131099752
			public const int slateblue = 2131099752;
			
			// aapt resource value: 2131099750
			public const int slategray = 2131099750;
			
			// aapt resource value: 2131099652
			public const int snow = 2131099652;
			
			// aapt resource value: 2131099774
			public const int springgreen = 2131099774;
			
			// aapt resource value: 2131099761
			public const int steelblue = 2131099761;
			
			// aapt resource value: 2131099709
			public const int tan = 2131099709;
			
			// aapt resource value: 2131099780
			public const int teal = 2131099780;
			
			// aapt resource value: 2131099707
			public const int thistle = 2131099707;
			
			// aapt resource value: 2131099673
			public const int tomato = 2131099673;
			
			// aapt resource value: 2131099763
			public const int turquoise = 2131099763;
			
			// aapt resource value: 2131099696
			public const int violet = 2131099696;
			
			// aapt resource value: 2131099688
			public const int wheat = 2131099688;
			
			// aapt resource value: 2131099648
			public const int white = 2131099648;
			
			// aapt resource value: 2131099686
			public const int whitesmoke = 2131099686;
			
			// aapt resource value: 2131099651
			public const int yellow = 2131099651;
			
			// aapt resource value: 2131099728
			public const int yellowgreen = 2131099728;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 2130837504
			public const int about_aboutfair = 2130837504;
			
			// aapt resource value: 2130837505
			public const int about_seven = 2130837505;
			
			// aapt resource value: 2130837506
			public const int action_donate = 2130837506;
			
			// aapt resource value: 2130837507
			public const int action_email = 2130837507;
			
			// aapt resource value: 2130837508
			public const int action_facebook = 2130837508;
			
			// aapt resource value: 2130837509
			public const int action_twitter = 2130837509;
			
			// aapt resource value: 2130837510
			public const int app_icon = 2130837510;
			
			// aapt resource value: 2130837511
			public const int spinner_error_bg = 2130837511;
			
			// aapt resource value: 2130837512
			public const int btn_dropdown_disabled = 2130837512;
			
			// aapt resource value: 2130837513
			public const int btn_dropdown_disabled_focused = 2130837513;
			
			// aapt resource value: 2130837514
			public const int btn_dropdown_error = 2130837514;
			
			// aapt resource value: 2130837515
			public const int btn_dropdown_pressed = 2130837515;
			
			// aapt resource value: 2130837516
			public const int btn_dropdown_selected = 2130837516;
			
			// aapt resource value: 2130837517
			public const int button_about = 2130837517;
			
			// aapt resource value: 2130837518
			public const int button_becomeactivistl = 2130837518;
			
			// aapt resource value: 2130837519
			public const int button_costofillegal = 2130837519;
			
			// aapt resource value: 2130837520
			public const int button_donate = 2130837520;
			
			// aapt resource value: 2130837521
			public const int button_home_activist = 2130837521;
			
			// aapt resource value: 2130837522
			public const int button_latest_news = 2130837522;
			
			// aapt resource value: 2130837523
			public const int button_learn = 2130837523;
			
			// aapt resource value: 2130837524
			public const int button_nav_bar_email_submit = 2130837524;
			
			// aapt resource value: 2130837525
			public const int button_submit = 2130837525;
			
			// aapt resource value: 2130837526
			public const int button_take_action = 2130837526;
			
			// aapt resource value: 2130837527
			public const int edittext_error_bg = 2130837527;
			
			// aapt resource value: 2130837528
			public const int envelope_textfield = 2130837528;
			
			// aapt resource value: 2130837529
			public const int footer_background = 2130837529;
			
			// aapt resource value: 2130837530
			public const int home_donate = 2130837530;
			
			// aapt resource value: 2130837531
			public const int home_getthelatestnews = 2130837531;
			
			// aapt resource value: 2130837532
			public const int home_learnaboutourwork = 2130837532;
			
			// aapt resource value: 2130837533
			public const int home_more = 2130837533;
			
			// aapt resource value: 2130837534
			public const int home_takeactionforfair = 2130837534;
			
			// aapt resource value: 2130837535
			public const int aboutIcon = 2130837535;
			
			// aapt resource value: 2130837536
			public const int ic_tab_about_selected = 2130837536;
			
			// aapt resource value: 2130837537
			public const int ic_tab_about_unselected = 2130837537;
			
			// aapt resource value: 2130837538
			public const int actionIcon = 2130837538;
			
			// aapt resource value: 2130837539
			public const int ic_tab_action_selected = 2130837539;
			
			// aapt resource value: 2130837540
			public const int ic_tab_action_unselected = 2130837540;
			
			// aapt resource value: 2130837541
			public const int costIcon = 2130837541;
			
			// aapt resource value: 2130837542
			public const int ic_tab_cost_selected = 2130837542;
			
			// aapt resource value: 2130837543
			public const int ic_tab_cost_unselected = 2130837543;
			
			// aapt resource value: 2130837544
			public const int tabIcon = 2130837544;
			
			// aapt resource value: 2130837545
			public const int ic_tab_home_selected = 2130837545;
			
			// aapt resource value: 2130837546
			public const int ic_tab_home_unselected = 2130837546;
			
			// aapt resource value: 2130837547
			public const int ic_tab_moreviews = 2130837547;
			
			// aapt resource value: 2130837548
			public const int ic_tab_moreviews_selected = 2130837548;
			
			// aapt resource value: 2130837549
			public const int ic_tab_moreviews_unselected = 2130837549;
			
			// aapt resource value: 2130837550
			public const int newsIcon = 2130837550;
			
			// aapt resource value: 2130837551
			public const int ic_tab_news_selected = 2130837551;
			
			// aapt resource value: 2130837552
			public const int ic_tab_news_unselected = 2130837552;
			
			// aapt resource value: 2130837553
			public const int activistIcon = 2130837553;
			
			// aapt resource value: 2130837554
			public const int ic_tab_signup_selected = 2130837554;
			
			// aapt resource value: 2130837555
			public const int ic_tab_signup_unselected = 2130837555;
			
			// aapt resource value: 2130837556
			public const int Icon = 2130837556;
			
			// aapt resource value: 2130837557
			public const int logo = 2130837557;
			
			// aapt resource value: 2130837558
			public const int nav_background = 2130837558;
			
			// aapt resource value: 2130837559
			public const int dog = 2130837559;
			
			// aapt resource value: 2130837560
			public const int pagebanners_about = 2130837560;
			
			// aapt resource value: 2130837561
			public const int pagebanners_activist = 2130837561;
			
			// aapt resource value: 2130837562
			public const int pagebanners_news = 2130837562;
			
			// aapt resource value: 2130837563
			public const int pagebanners_takeaction = 2130837563;
			
			// aapt resource value: 2130837564
			public const int pagebanners_thecostofillegalimmigration = 2130837564;
			
			// aapt resource value: 2130837565
			public const int right_arrow_checkmark = 2130837565;
			
			// aapt resource value: 2130837566
			public const int splash_screen = 2130837566;
			
			// aapt resource value: 2130837567
			public const int tab_bg_pressed = 2130837567;
			
			// aapt resource value: 2130837568
			public const int tab_bg_selected = 2130837568;
			
			// aapt resource value: 2130837569
			public const int tab_bg_selector = 2130837569;
			
			// aapt resource value: 2130837570
			public const int tab_bg_unselected = 2130837570;
			
			// aapt resource value: 2130837571
			public const int tab_text_selector = 2130837571;
			
			// aapt resource value: 2130837572
			public const int textfield_disabled = 2130837572;
			
			// aapt resource value: 2130837573
			public const int textfield_disabled_selected = 2130837573;
			
			// aapt resource value: 2130837574
			public const int textfield_error = 2130837574;
			
			// aapt resource value: 2130837575
			public const int textfield_pressed = 2130837575;
			
			// aapt resource value: 2130837576
			public const int textfield_selected = 2130837576;
			
			// aapt resource value: 2130837577
			public const int title_background = 2130837577;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 2131230741
			public const int address = 2131230741;
			
			// aapt resource value: 2131230758
			public const int bottom_control_bar = 2131230758;
			
			// aapt resource value: 2131230726
			public const int btnAbout = 2131230726;
			
			// aapt resource value: 2131230753
			public const int btnActivist = 2131230753;
			
			// aapt resource value: 2131230756
			public const int btnCost = 2131230756;
			
			// aapt resource value: 2131230732
			public const int btnDonate = 2131230732;
			
			// aapt resource value: 2131230731
			public const int btnEmailAlerts = 2131230731;
			
			// aapt resource value: 2131230733
			public const int btnFacebook = 2131230733;
			
			// aapt resource value: 2131230752
			public const int btnHeaderEmailSignup = 2131230752;
			
			// aapt resource value: 2131230748
			public const int btnHome = 2131230748;
			
			// aapt resource value: 2131230754
			public const int btnNews = 2131230754;
			
			// aapt resource value: 2131230757
			public const int btnSettings = 2131230757;
			
			// aapt resource value: 2131230727
			public const int btnSeven = 2131230727;
			
			// aapt resource value: 2131230755
			public const int btnTakeAction = 2131230755;
			
			// aapt resource value: 2131230734
			public const int btnTwitter = 2131230734;
			
			// aapt resource value: 2131230765
			public const int chkEnableNotifications = 2131230765;
			
			// aapt resource value: 2131230742
			public const int city = 2131230742;
			
			// aapt resource value: 2131230770
			public const int editText1 = 2131230770;
			
			// aapt resource value: 2131230771
			public const int editText2 = 2131230771;
			
			// aapt resource value: 2131230739
			public const int emailAddress = 2131230739;
			
			// aapt resource value: 2131230737
			public const int firstName = 2131230737;
			
			// aapt resource value: 2131230759
			public const int frameLayout1 = 2131230759;
			
			// aapt resource value: 2131230745
			public const int chbHelping = 2131230745;
			
			// aapt resource value: 2131230767
			public const int tabsIcon = 2131230767;
			
			// aapt resource value: 2131230736
			public const int imageTitle = 2131230736;
			
			// aapt resource value: 2131230724
			public const int imageView1 = 2131230724;
			
			// aapt resource value: 2131230729
			public const int imageView2 = 2131230729;
			
			// aapt resource value: 2131230738
			public const int lastName = 2131230738;
			
			// aapt resource value: 2131230764
			public const int news_date = 2131230764;
			
			// aapt resource value: 2131230762
			public const int news_source = 2131230762;
			
			// aapt resource value: 2131230761
			public const int news_title = 2131230761;
			
			// aapt resource value: 2131230721
			public const int linearLayout1 = 2131230721;
			
			// aapt resource value: 2131230728
			public const int linearLayout2 = 2131230728;
			
			// aapt resource value: 2131230723
			public const int linearLayout3 = 2131230723;
			
			// aapt resource value: 2131230740
			public const int mobile = 2131230740;
			
			// aapt resource value: 2131230760
			public const int pbLoading = 2131230760;
			
			// aapt resource value: 2131230750
			public const int relativeLayout1 = 2131230750;
			
			// aapt resource value: 2131230722
			public const int scrollView1 = 2131230722;
			
			// aapt resource value: 2131230743
			public const int spinnerState = 2131230743;
			
			// aapt resource value: 2131230746
			public const int btnSubmit = 2131230746;
			
			// aapt resource value: 2131230735
			public const int svSignup = 2131230735;
			
			// aapt resource value: 2131230766
			public const int tabsLayout = 2131230766;
			
			// aapt resource value: 2131230768
			public const int tabsText = 2131230768;
			
			// aapt resource value: 2131230749
			public const int stateName = 2131230749;
			
			// aapt resource value: 2131230725
			public const int textView1 = 2131230725;
			
			// aapt resource value: 2131230747
			public const int textView2 = 2131230747;
			
			// aapt resource value: 2131230763
			public const int textView3 = 2131230763;
			
			// aapt resource value: 2131230751
			public const int txtHeaderEmailSignup = 2131230751;
			
			// aapt resource value: 2131230720
			public const int viewSwitcher = 2131230720;
			
			// aapt resource value: 2131230769
			public const int viewSwitcher1 = 2131230769;
			
			// aapt resource value: 2131230730
			public const int wvContent = 2131230730;
			
			// aapt resource value: 2131230744
			public const int zipcode = 2131230744;
			
			// aapt resource value: 2131230772
			public const int aboutBtnAbout = 2131230772;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 2130903040
			public const int About = 2130903040;
			
			// aapt resource value: 2130903041
			public const int Action = 2130903041;
			
			// aapt resource value: 2130903042
			public const int ActivistSignup = 2130903042;
			
			// aapt resource value: 2130903043
			public const int CostOfImmigration = 2130903043;
			
			// aapt resource value: 2130903044
			public const int CostOfImmigrationDetails = 2130903044;
			
			// aapt resource value: 2130903045
			public const int CostListItem = 2130903045;
			
			// aapt resource value: 2130903046
			public const int HeaderEmailSignup = 2130903046;
			
			// aapt resource value: 2130903047
			public const int HomeLayout = 2130903047;
			
			// aapt resource value: 2130903048
			public const int Loading = 2130903048;
			
			// aapt resource value: 2130903049
			public const int MainLayout = 2130903049;
			
			// aapt resource value: 2130903050
			public const int NewsLayout = 2130903050;
			
			// aapt resource value: 2130903051
			public const int NewsDetailLayout = 2130903051;
			
			// aapt resource value: 2130903052
			public const int NewsItem = 2130903052;
			
			// aapt resource value: 2130903053
			public const int Settings = 2130903053;
			
			// aapt resource value: 2130903054
			public const int TabWidgetIndicator = 2130903054;
			
			// aapt resource value: 2130903055
			public const int Test01 = 2130903055;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			// aapt resource value: 2130968578
			public const int ApplicationName = 2130968578;
			
			// aapt resource value: 2130968577
			public const int Hello = 2130968577;
			
			// aapt resource value: 2130968579
			public const int StatesSpinnerTitle = 2130968579;
			
			// aapt resource value: 2130968576
			public const int ga_trackingId = 2130968576;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			// aapt resource value: 2131165190
			public const int ButtonEmailSignUp = 2131165190;
			
			// aapt resource value: 2131165189
			public const int CustomWindowTitle = 2131165189;
			
			// aapt resource value: 2131165188
			public const int CustomWindowTitleBackground = 2131165188;
			
			// aapt resource value: 2131165187
			public const int CustomWindowTitleText = 2131165187;
			
			// aapt resource value: 2131165191
			public const int NewsListRowTitle = 2131165191;
			
			// aapt resource value: 2131165185
			public const int Theme_Main = 2131165185;
			
			// aapt resource value: 2131165186
			public const int Theme_Main_NoTitleBar = 2131165186;
			
			// aapt resource value: 2131165184
			public const int Theme_Splash = 2131165184;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
