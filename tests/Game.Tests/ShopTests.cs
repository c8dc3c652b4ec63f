using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Jobs 8 (shop) and 9 (vehicle workshop).
/// </summary>
public class ShopTests
{
	static GameObject BuyButton(UIShopController shop, string id)
	{
		foreach (Transform t in shop.transform.FindChild("center/scrollview/Grid")) {
			ShopItemSc sc = t.GetComponent<ShopItemSc>();
			if (sc != null && t.gameObject.activeSelf && sc.ItemData.id == id) {
				return Find(sc, "buy");
			}
		}
		return null;
	}

	[Fact]
	public void ShopBuysAPropWithDiamonds()
	{
		GameTest.Start();
		UIShopController shop = UIController.instance.hShopController;
		CharacterMgr.instance.AddDiamond(150);
		UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_prop);
		Assert.True(shop.gameObject.activeSelf);
		Assert.Equal(LocalLang.SHOP_DIAMOND, Text(shop, "center/btnSwitch/Label"));

		GameObject buy = BuyButton(shop, LocalLang.SHOP_MAGNET_ID);
		Click(buy);
		Assert.Equal(1, CharacterMgr.instance.GetPropMagnetNum());
		Assert.Equal(50, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal("现有 : 1", Text(buy.transform.parent.GetComponent<ShopItemSc>(), "num"));
		Assert.Equal("50", Text(shop, "top_right/diamond/Label"));

		// Another channel's build reads its own table: a carrier build has no pack over 30 yuan.
		ChannelMgr.Channel = ChannelMgr.CM;
		ShopMgr.instance.Init();
		UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_rmb);
		Assert.NotNull(BuyButton(shop, "155"));
		Assert.Null(BuyButton(shop, "156"));
		ChannelMgr.Channel = ChannelMgr.DEFAULT;
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ShopSendsTheShortToDiamondsAndCashItemsGiveOnlyWhenPaid()
	{
		GameTest.Start();
		UIShopController shop = UIController.instance.hShopController;
		UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_prop);

		// No diamonds for the car: nothing bought, the offer leads to the diamond tab.
		Click(BuyButton(shop, LocalLang.SHOP_CAR_ID));
		Assert.Contains(LocalLang.SHOP_DIAMOND, TipPress("btnLeft"));
		Assert.Equal(0, CharacterMgr.instance.GetPropCarNum());
		Assert.Null(BuyButton(shop, LocalLang.SHOP_CAR_ID));
		Assert.Equal(LocalLang.SHOP_PROP, Text(shop, "center/btnSwitch/Label"));

		// A diamond pack is paid in cash: the pay stand-in answers unpaid, nothing is given.
		Click(BuyButton(shop, "150"));
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.False(UILoading.i.gameObject.activeSelf);
		PayOutInterface.NextAnswer = 1;
		Click(BuyButton(shop, "150"));
		Assert.Equal(400, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal("400", Text(shop, "top_right/diamond/Label"));

		// The switch goes back to the props.
		Click(shop, "center/btnSwitch");
		Assert.NotNull(BuyButton(shop, LocalLang.SHOP_CAR_ID));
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

		Click(bag.get);
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.False(PlayerPrefs.HasKey("firsttimebuy"));
		Assert.True(bag.gameObject.activeSelf);

		PayOutInterface.NextAnswer = 1;
		Click(bag.get);
		Assert.True(done);
		Assert.Equal(6700, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(5000, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(5, CharacterMgr.instance.GetPropCarNum());
		Assert.Equal(5, CharacterMgr.instance.GetPropAutoBikeNum());

		// Next launch: the start screen hides the offer; a second pack gives only its diamonds.
		GameTest.Restart();
		Assert.False(Find(UIController.instance.hStartController, "bottom_left/Animation/btn_propsGiftBag2").activeSelf);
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
		UIFixCarFactory f = UIController.instance.hFixCarFactory;
		CharacterMgr.instance.AddGold(1000);
		Click(UIController.instance.hSelectorController, "left/role_info/bFixcar");
		Assert.True(f.gameObject.activeSelf);
		Assert.Equal("800", f.labelSixCubePrice.text);

		Click(f.btnSixCube);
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
		UIShopController shop = UIController.instance.hShopController;
		Click(f.btnAddGold);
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
		UIFixCarFactory f = UIController.instance.hFixCarFactory;
		int closed = 0;
		f.Show(() => closed++);

		// Short of gold: the offer is the gold pack, paid in cash. Unpaid gives nothing.
		Click(f.btnOneCube);
		TipPress("btnLeft");
		Assert.Equal(0, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(1, CharacterMgr.instance.GetBikeProperty().lv);
		Assert.Equal(0, CharacterMgr.instance.GetBikeProperty().localExp);
		// Paid: the pack's gold comes in, then the die is bought with it.
		Click(f.btnOneCube);
		PayOutInterface.NextAnswer = 1;
		TipPress("btnLeft");
		Assert.Equal(10000 - 200, CharacterMgr.instance.GetGoldNum());
		Assert.InRange(CharacterMgr.instance.GetBikeProperty().localExp, 1, 6);

		// Level to max: the car for 6000 diamonds.
		CharacterMgr.instance.AddDiamond(6000);
		Click(f.btn_trans_car);
		Assert.Equal("6000", f.label2MaxLvDiamond.text);
		Click(f.btnLvupToMax);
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
		Click(f.btnClose);
		Click(f.btnClose);
		Assert.False(f.gameObject.activeSelf);
		Assert.Equal(1, closed);
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(UIFixCarFactory.LV_MAX, CharacterMgr.instance.GetCarProperty().lv);
	}
}
