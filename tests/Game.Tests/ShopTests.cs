using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Helpers of the shop and daily tests: clicks, labels, the pop-up, and the parts and prefabs the
/// scene lacks, as the game scene and its prefabs hold them.
/// </summary>
static class ShopScene
{
	public static void Click(GameObject btn)
	{
		UIEventListener.Get(btn).onClick(btn);
	}

	/// <summary>
	/// The object's component of that type, added when the scene lacks it.
	/// </summary>
	public static T Part<T>(GameObject go) where T : Component
	{
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	public static GameObject Find(Component root, string path)
	{
		return root.transform.FindChild(path).gameObject;
	}

	public static string Text(Component root, string path)
	{
		return Find(root, path).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// The pop-up's text, then its OK (confirm) button pressed.
	/// </summary>
	public static string TipOk()
	{
		Assert.True(NGUITip.i.IsAct);
		string content = Text(NGUITip.i, "center/content");
		Click(Find(NGUITip.i, "center/btnLeft"));
		return content;
	}

	/// <summary>
	/// A prefab: an inactive object with the children its script finds ("a/b:UILabel").
	/// </summary>
	public static GameObject Prefab(string name, params string[] paths)
	{
		GameObject root = new GameObject(name);
		root.SetActive(false);
		foreach (string entry in paths) {
			string[] parts = entry.Split(':');
			Transform t = root.transform;
			foreach (string part in parts[0].Split('/')) {
				Transform c = t.FindChild(part);
				if (c == null) {
					c = new GameObject(part).transform;
					c.parent = t;
				}
				t = c;
			}
			if (parts.Length > 1) {
				t.gameObject.AddComponent(typeof(UILabel).Assembly.GetType(parts[1]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + parts[1]));
			}
		}
		return root;
	}
}

/// <summary>
/// Jobs 8 (shop) and 9 (vehicle workshop).
/// </summary>
public class ShopTests
{
	/// <summary>
	/// The shop's grid with its layout and scroll bar, and the row prefab (a ShopItemSc card).
	/// </summary>
	static UIShopController Shop()
	{
		UIShopController shop = UIController.instance.hShopController;
		Transform grid = shop.transform.FindChild("center/scrollview/Grid");
		ShopScene.Part<UIGrid>(grid.gameObject);
		ShopScene.Find(shop, "center/scrollview").GetComponent<UIScrollView>().verticalScrollBar = new GameObject("bar").AddComponent<UIProgressBar>();
		GameObject row = ShopScene.Prefab("ShopItem", "icon:UISprite", "buy/icon:UISprite", "Discount/Label:UILabel", "name:UILabel", "ins:UILabel", "buy/num:UILabel", "buy/rmb:UILabel", "num:UILabel");
		row.AddComponent<ShopItemSc>();
		// The pool was made in Awake from the scene's bare itemPrefab.
		typeof(UIShopController).GetField("itemPool", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(shop, new PrefabPool(row.transform, grid, 0, 5, 20));
		return shop;
	}

	static GameObject BuyButton(UIShopController shop, string id)
	{
		foreach (Transform t in shop.transform.FindChild("center/scrollview/Grid")) {
			ShopItemSc sc = t.GetComponent<ShopItemSc>();
			if (sc != null && t.gameObject.activeSelf && sc.ItemData.id == id) {
				return ShopScene.Find(sc, "buy");
			}
		}
		return null;
	}

	/// <summary>
	/// The workshop's effects: the rising "+exp" label, the models' scale pulse, the dice particles.
	/// </summary>
	static UIFixCarFactory Workshop()
	{
		UIFixCarFactory f = UIController.instance.hFixCarFactory;
		ShopScene.Part<FixLabelAnimation>(f.labelAddedExp.gameObject);
		foreach (Transform model in new[] { f.model_bike, f.model_autobike, f.model_tricycle, f.model_car }) {
			ShopScene.Part<TweenScale>(model.gameObject);
			ShopScene.Part<FixTweenScale>(model.gameObject);
		}
		ShopScene.Part<FixParticleMove>(f.particlePrefab.gameObject);
		f.particlePools = new PrefabPool(f.particlePrefab, f.particleParent, 1, 3);
		return f;
	}

	[Fact]
	public void ShopBuysAPropWithDiamonds()
	{
		GameTest.Start();
		UIShopController shop = Shop();
		CharacterMgr.instance.AddDiamond(150);
		UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_prop);
		Assert.True(shop.gameObject.activeSelf);
		Assert.Equal(LocalLang.SHOP_DIAMOND, ShopScene.Text(shop, "center/btnSwitch/Label"));

		GameObject buy = BuyButton(shop, LocalLang.SHOP_MAGNET_ID);
		ShopScene.Click(buy);
		Assert.Equal(1, CharacterMgr.instance.GetPropMagnetNum());
		Assert.Equal(50, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal("现有 : 1", ShopScene.Text(buy.transform.parent.GetComponent<ShopItemSc>(), "num"));
		Assert.Equal("50", ShopScene.Text(shop, "top_right/diamond/Label"));

		// Another channel's build reads its own table: the carrier build has no pack over 30 yuan.
		ChannelMgr.ChannelId = "000054";
		ShopMgr.instance.Init();
		UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_rmb);
		Assert.NotNull(BuyButton(shop, "155"));
		Assert.Null(BuyButton(shop, "156"));
		ChannelMgr.ChannelId = "000000";
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ShopSendsTheShortToDiamondsAndCashItemsGiveOnlyWhenPaid()
	{
		GameTest.Start();
		UIShopController shop = Shop();
		UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_prop);

		// No diamonds for the car: nothing bought, the offer leads to the diamond tab.
		ShopScene.Click(BuyButton(shop, LocalLang.SHOP_CAR_ID));
		Assert.Contains(LocalLang.SHOP_DIAMOND, ShopScene.TipOk());
		Assert.Equal(0, CharacterMgr.instance.GetPropCarNum());
		Assert.Null(BuyButton(shop, LocalLang.SHOP_CAR_ID));
		Assert.Equal(LocalLang.SHOP_PROP, ShopScene.Text(shop, "center/btnSwitch/Label"));

		// A diamond pack is paid in cash: the pay stand-in answers unpaid, nothing is given.
		ShopScene.Click(BuyButton(shop, "150"));
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.False(UILoading.i.gameObject.activeSelf);
		PayOutInterface.NextAnswer = 1;
		ShopScene.Click(BuyButton(shop, "150"));
		Assert.Equal(400, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal("400", ShopScene.Text(shop, "top_right/diamond/Label"));

		// Back on the prop tab the diamonds buy a sprint (300).
		ShopScene.Click(ShopScene.Find(shop, "center/btnSwitch"));
		ShopScene.Click(BuyButton(shop, LocalLang.SHOP_SPRINT_ID));
		Assert.Equal(1, CharacterMgr.instance.GetPropSpeedFastNum());
		Assert.Equal(100, CharacterMgr.instance.GetDiamondNum());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void FirstChargePackGivesItsBonusOnceAndIsRemembered()
	{
		GameTest.Start();
		UIPropsGiftBag2 bag = UIController.instance.hUIPropsGiftBag2;
		bool done = false;
		bag.Show(() => done = true);
		GameTest.Frames(1);

		ShopScene.Click(bag.get);
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.False(PlayerPrefs.HasKey("firsttimebuy"));
		Assert.True(bag.gameObject.activeSelf);

		PayOutInterface.NextAnswer = 1;
		ShopScene.Click(bag.get);
		Assert.True(done);
		Assert.Equal(6700, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(5000, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(5, CharacterMgr.instance.GetPropCarNum());
		Assert.Equal(5, CharacterMgr.instance.GetPropAutoBikeNum());

		// Next launch: the start screen hides the offer; a second pack gives only its diamonds.
		GameTest.Restart();
		Assert.False(ShopScene.Find(UIController.instance.hStartController, "bottom_left/Animation/btn_propsGiftBag2").activeSelf);
		PayOutInterface.NextAnswer = 1;
		ShopMgr.instance.GetShopItemById("99").Afford(string.Empty, string.Empty, null, null);
		Assert.Equal(13400, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(5000, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(5, CharacterMgr.instance.GetPropCarNum());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void WorkshopDiceTurnIntoBikeExperienceKeptAcrossRestarts()
	{
		GameTest.Start();
		UIFixCarFactory f = Workshop();
		CharacterMgr.instance.AddGold(1000);
		ShopScene.Click(ShopScene.Find(UIController.instance.hSelectorController, "left/role_info/bFixcar"));
		Assert.True(f.gameObject.activeSelf);
		Assert.Equal("800", f.labelSixCubePrice.text);

		ShopScene.Click(f.btnSixCube);
		Assert.Equal(200, CharacterMgr.instance.GetGoldNum());
		int exp = int.Parse(f.labelAddedExp.text.Substring(1));
		Assert.InRange(exp, 6, 36);
		// Bike levels 1-19 take 20 experience each.
		AnimateTranDataMgr.TransProperty bike = CharacterMgr.instance.GetBikeProperty();
		Assert.Equal(1 + exp / 20, bike.lv);
		Assert.Equal(exp % 20, bike.localExp);
		Assert.Equal("车辆等级:LV" + bike.lv, f.labelSelectedTransAddLv.text);
		GameTest.Frames(60);
		Assert.Equal("LV:" + bike.lv, f.labelSelectedTransLv.text);

		// More gold: the shop opens over the workshop and closing it comes back.
		UIShopController shop = Shop();
		ShopScene.Click(f.btnAddGold);
		Assert.True(shop.gameObject.activeSelf);
		Assert.False(f.gameObject.activeSelf);
		shop.UIClickBtnClose();
		Assert.False(shop.gameObject.activeSelf);
		Assert.True(f.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(bike.lv, CharacterMgr.instance.GetBikeProperty().lv);
		Assert.Equal(exp % 20, CharacterMgr.instance.GetBikeProperty().localExp);
		Assert.Equal(200, CharacterMgr.instance.GetGoldNum());
	}

	[Fact]
	public void WorkshopSecondBuyAndLevelToMax()
	{
		GameTest.Start();
		UIFixCarFactory f = Workshop();
		int closed = 0;
		f.Show(() => closed++);

		// Short of gold: the offer is the gold pack, paid in cash. Unpaid gives nothing.
		ShopScene.Click(f.btnOneCube);
		ShopScene.TipOk();
		Assert.Equal(0, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(1, CharacterMgr.instance.GetBikeProperty().lv);
		Assert.Equal(0, CharacterMgr.instance.GetBikeProperty().localExp);
		// Paid: the pack's gold comes in, then the die is bought with it.
		ShopScene.Click(f.btnOneCube);
		PayOutInterface.NextAnswer = 1;
		ShopScene.TipOk();
		Assert.Equal(10000 - 200, CharacterMgr.instance.GetGoldNum());
		Assert.InRange(CharacterMgr.instance.GetBikeProperty().localExp, 1, 6);

		// Level to max: the car for 6000 diamonds.
		CharacterMgr.instance.AddDiamond(6000);
		ShopScene.Click(f.btn_trans_car);
		Assert.Equal("6000", f.label2MaxLvDiamond.text);
		ShopScene.Click(f.btnLvupToMax);
		Assert.Equal(UIFixCarFactory.LV_MAX, CharacterMgr.instance.GetCarProperty().lv);
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.True(f.labelMaxLvSprite.activeSelf);
		Assert.False(f.cubeParent.activeSelf);
		Assert.False(f.btnLvupToMax.activeSelf);

		// Experience past the last level stops at level 30.
		AnimateTranDataMgr.TransProperty top = AnimateTranDataMgr.i.GetNewProperty(AnimateTranDataMgr.i.GetBikeTransProperty(29), 1000);
		Assert.Equal(30, top.lv);
		Assert.Equal(0, top.localExp);

		// Closing calls back once.
		ShopScene.Click(f.btnClose);
		ShopScene.Click(f.btnClose);
		Assert.False(f.gameObject.activeSelf);
		Assert.Equal(1, closed);
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(UIFixCarFactory.LV_MAX, CharacterMgr.instance.GetCarProperty().lv);
	}
}
