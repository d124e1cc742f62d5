// Registers with the billing every product the store screens ask for, then loads the store.
public static class inAppPurchases {
	const string Prefix = "com.peltavia.skatelander.";
	// The coin packs, the characters of CharacterSelect's purchase handler (with the vault) and the Xmas characters.
	const string Products = "coinpack1 coinpack2 coinpack3 coinpack4 coinpack5 "
		+ "a51 alcashspree1 auntjune lazycat1 ironbot pigi crackhead tribal ollieonidas jonnynova skateman ballorina blackninja celebpuppy cheffry "
		+ "cowboy criskicker crochunter dragonmaster eggplant sillykitty homerunner hooper jugglehead kangfliparoo kingpino ladder11 lilly longshirepig lovebunny "
		+ "myphone pitbull poop psyclestrong scarycat revengebambo rollingdead royalgun scareface screamer shuvitbaba skatan skatelton wildbunny skatyfeet "
		+ "slicerninja sumofeet underdog isabell crashpad astronut fighterboar giftbunny icechamp bitstern badweather lonnie mummy vault "
		+ "jollytree skatersanta snowbro";

	public static void init () {
		AndroidInAppPurchaseManager billing = SA_Singleton<AndroidInAppPurchaseManager>.instance;
		foreach (string sku in Products.Split(' ')) {
			billing.addProduct(Prefix + sku); }
		billing.loadStore();
	}
}
