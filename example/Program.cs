// The host's part and no more: hands the app to the Android stand-in's device, which starts the
// activity marked MainLauncher and then reads the user's actions from standard input.
new Android.Device(typeof(ZENVAREL.Droid.MainActivity).Assembly, System.Console.Out).Run(System.Console.In);
