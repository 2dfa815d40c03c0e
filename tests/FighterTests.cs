/*
 * Tests the fighter creation, saved-look and owned-fighter screens using the builders in
 * FighterScene. Each test seeds PlayerPrefs keys first, builds the screen, and runs one
 * PlayerLoop.Frame so the scripts' start-up code can read those keys. It then calls the screens'
 * button and slider methods in the order a player would, and asserts on saved keys, texture names,
 * active flags and blend-shape weights. Several tests end by checking Debug.exceptions, so an
 * exception logged by any script fails them even when every value matches.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FighterTests : EngineTest
{
	// 22 Create and customise

	[Fact]
	public void Customise_NameAgeAtLeast18AndCountryFromTheFlagArrowsAreSaved()
	{
		// With no saved country, the first frame must show ARGENTINA; the frame has to run before
		// this assert.
		PlayerInfoScript info = FighterScene.Customise(FighterScene.Mesh());
		PlayerLoop.Frame();
		Assert.Equal("ARGENTINA", info.CountryText.text);

		// Each entry is checked by its Func method and then written to PlayerPrefs by a separate
		// Save method, so a test must call both to see a saved key.
		FighterScene.Field(info, "_PlayerName").text = "Somchai";
		info.PlayerNameFunc();
		info.SavePlayerInfo();
		// An age of 16 ends up as 18, both in the saved key and in the field itself, so ages below
		// 18 are raised to 18 on save.
		FighterScene.Field(info, "_PlayerAge").text = "16";
		info.PlayerAgeFunc();
		info.SaveAgeFunc();
		// LeftSwap from ARGENTINA lands on WALES; the next test steps right from WALES back to
		// ARGENTINA, so the flag arrows wrap around the country list.
		info.LeftSwap();

		Assert.Equal("Somchai", PlayerPrefs.GetString("PlayerName"));
		Assert.Equal("18", PlayerPrefs.GetString("PlayerAge"));
		Assert.Equal("18", FighterScene.Field(info, "_PlayerAge").text);
		Assert.Equal("WALES", PlayerPrefs.GetString("CountryName"));
		Assert.Equal("Flags/WALES", info.CountryFlagImg.sprite.name);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Customise_TooLongEntriesAreRefusedAndAnAgeThatIsNoNumberBecomes18()
	{
		PlayerInfoScript info = FighterScene.Customise(FighterScene.Mesh());
		PlayerLoop.Frame();
		InputField name = FighterScene.Field(info, "_PlayerName");
		InputField country = FighterScene.Field(info, "_CountryName");
		InputField age = FighterScene.Field(info, "_PlayerAge");

		// Each field first gets a value that is accepted, then a longer one that the Func refuses,
		// leaving the earlier text. The name limit therefore lies between 7 and 12 characters, the
		// country limit between 8 and 14, and the age limit between two and three digits.
		name.text = "Somchai";
		info.PlayerNameFunc();
		name.text = "Somchai Dee!";
		info.PlayerNameFunc();
		country.text = "THAILAND";
		info.CountryNameFunc();
		country.text = "THAILAND NORTH";
		info.CountryNameFunc();
		age.text = "25";
		info.PlayerAgeFunc();
		age.text = "250";
		info.PlayerAgeFunc();
		Assert.Equal("Somchai", name.text);
		Assert.Equal("THAILAND", country.text);
		Assert.Equal("25", age.text);
		info.SaveAgeFunc();
		Assert.Equal("25", PlayerPrefs.GetString("PlayerAge"));

		// Text that is not a number is saved as 18, the same value an age under 18 gets.
		age.text = "xx";
		info.PlayerAgeFunc();
		info.SaveAgeFunc();
		Assert.Equal("18", PlayerPrefs.GetString("PlayerAge"));
	}

	[Fact]
	public void Customise_TheLastFlagIsRestoredSoTheArrowsStepOnFromIt()
	{
		// The saved country is restored when the screen starts, so the arrows step on from WALES
		// rather than from the default.
		PlayerPrefs.SetString("CountryName", "WALES");
		PlayerInfoScript info = FighterScene.Customise(FighterScene.Mesh());
		PlayerLoop.Frame();

		// Saving without typing in the country field keeps the country shown.
		info.SaveCountryNamerInfo();
		Assert.Equal("WALES", PlayerPrefs.GetString("CountryName"));

		info.RightSwap();
		info.SaveCountryNamerInfo();

		Assert.Equal("ARGENTINA", PlayerPrefs.GetString("CountryName"));
	}

	[Fact]
	public void Randomize_ShowsAndSavesARandomSkinHairBodyTattooAndOwnedCloth()
	{
		// Textures must be registered before the screen starts, because the assertions compare the
		// names of the textures the scripts load by asset path.
		FighterScene.Textures();
		// Setting MT3 and MT5 to 1 marks those two cloths as owned; the randomized cloth must be
		// one of them.
		PlayerPrefs.SetInt("MT3", 1);
		PlayerPrefs.SetInt("MT5", 1);
		GameObject mesh = FighterScene.Mesh();
		PlayerInfoScript info = FighterScene.Customise(mesh);
		PlayerLoop.Frame();

		info.Randomize();

		HairBeardCustom hair = info.GetComponent<HairBeardCustom>();
		int style = PlayerPrefs.GetInt("HairStyle");
		// Style 0 is the empty slot built by Parts, so a random style is 1 or 2, and the matching
		// hair model must be active and fully opaque.
		Assert.InRange(style, 1, 2);
		Assert.True(hair.HairsList[style].activeSelf);
		Assert.InRange(PlayerPrefs.GetInt("HairColor"), 1, 9);
		Assert.Equal(1f, hair.HairsList[style].GetComponent<Renderer>().material.GetColor("_Color").a);
		Material body = mesh.GetComponent<Renderer>().materials[0];
		Assert.InRange(PlayerPrefs.GetInt("Skins"), 1, 7);
		Assert.Equal("Skins/Skin" + PlayerPrefs.GetInt("Skins"), body.GetTexture("_DiffuseBase").name);
		Assert.InRange(PlayerPrefs.GetInt("Normals"), 1, 3);
		Assert.Equal("Tattoos/Tattoo" + PlayerPrefs.GetInt("Tattoos"), body.GetTexture("_Overlay2").name);
		Assert.Contains(PlayerPrefs.GetString("Cloth"), new[] { "MT3", "MT5" });
		Assert.Equal("Cloth/" + PlayerPrefs.GetString("Cloth"), mesh.GetComponent<Renderer>().materials[1].GetTexture("_MainTex").name);
		// Blend shape 6 carries the saved muscle weight, and the scrollbar shows that weight
		// divided by 100. For example, a weight of 40 puts the scrollbar at 0.4.
		Assert.Equal(PlayerPrefs.GetFloat("BodyMuscle"), mesh.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(6));
		Assert.Equal(PlayerPrefs.GetFloat("BodyMuscle") / 100f, info.GetComponent<CustomBodyMorph>().MuscleScrollBar.value);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Looks_SwapButtonsSaveAndShowHairBeardBodyAndClothes()
	{
		FighterScene.Textures();
		PlayerPrefs.SetInt("MT3", 1);
		PlayerPrefs.SetInt("MT5", 1);
		// The seeded skin 7 and normal map 2 must already be on the body material after the first
		// frame.
		PlayerPrefs.SetInt("Normals", 2);
		PlayerPrefs.SetInt("Skins", 7);
		GameObject mesh = FighterScene.Mesh();
		PlayerInfoScript info = FighterScene.Customise(mesh);
		PlayerLoop.Frame();
		HairBeardCustom hair = info.GetComponent<HairBeardCustom>();
		CustomBodyMorph morph = info.GetComponent<CustomBodyMorph>();
		ClothesTattosCustom clothes = info.GetComponent<ClothesTattosCustom>();
		Material body = mesh.GetComponent<Renderer>().materials[0];
		Assert.Equal("Skins/Skin7", body.GetTexture("_DiffuseBase").name);
		Assert.Equal("Normals/BodyNormal2", body.GetTexture("_NormalMap").name);

		hair.HairColorSwapRight();
		Assert.Equal(0, PlayerPrefs.GetInt("HairColor"));
		// Swapping left from the unset style 0 wraps to slot 2, the last of the three slots, and
		// activates that hair or beard model.
		hair.HairSwapLeft();
		hair.BeardSwapLeft();
		Assert.Equal(2, PlayerPrefs.GetInt("HairStyle"));
		Assert.Equal(1, PlayerPrefs.GetInt("HairColor"));
		Assert.True(hair.HairsList[2].activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("BeardStyle"));
		Assert.True(hair.BeardList[2].activeSelf);

		// A fat value of 0.6 is saved as 60 and switches the normal map to BodyNormal3. Lowering
		// fat to 0.2 brings back the seeded BodyNormal2.
		morph.FatSlider(0.6f);
		Assert.Equal(60f, PlayerPrefs.GetFloat("BodyFat"), 3);
		Assert.Equal("Normals/BodyNormal3", body.GetTexture("_NormalMap").name);
		morph.FatSlider(0.2f);
		Assert.Equal("Normals/BodyNormal2", body.GetTexture("_NormalMap").name);
		// Swapping the skin right from 7 wraps around to 1.
		info.GetComponent<BodySkinCustom>().SkinSwapRight();
		Assert.Equal(1, PlayerPrefs.GetInt("Skins"));
		Assert.Equal("Skins/Skin1", body.GetTexture("_DiffuseBase").name);

		// Swapping the tattoo left from the unset 0 wraps to 7. The shorts swap shows LONG with a
		// saved length of 100. The cloth swap steps through the owned cloths, from MT5 back to
		// MT3.
		clothes.TattosSwapLeft();
		clothes.ShortSwapLeft();
		clothes.ClothSwapRight();
		Assert.Equal(7, PlayerPrefs.GetInt("Tattoos"));
		Assert.Equal("Tattoos/Tattoo7", body.GetTexture("_Overlay2").name);
		Assert.Equal("LONG", clothes.ShortText.text);
		Assert.Equal(100f, PlayerPrefs.GetFloat("ShortLength"));
		Assert.Equal("MT5", PlayerPrefs.GetString("Cloth"));
		clothes.ClothSwapRight();
		Assert.Equal("MT3", PlayerPrefs.GetString("Cloth"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void FightingStyle_TheSavedStyleIsKeptAndEachSwapWritesItsFlagsAndAttacks()
	{
		// The saved style index 2 selects KICKBOXING, the third entry in StylesString. Its
		// special-attack list {4, 5, 6} gives a saved length of 3 and a third attack of 6.
		PlayerPrefs.SetInt("PlayerFightinStyleSawp", 2);
		FightingStyleScript style = Scene.Make<FightingStyleScript>(s =>
		{
			s.StylesString = new[] { "STANDARD", "BOXING", "KICKBOXING", "MUAY THAI" };
			s.ButtonText = Scene.Text("Style");
			s.ButtonNameText = FighterScene.Parts("StyleName", 4);
			s.SpecialAttacksStandard = new[] { 1 };
			s.SpecialAttacksBoxing = new[] { 2, 3 };
			s.SpecialAttacksKickBoxing = new[] { 4, 5, 6 };
			s.SpecialAttacksMuhayThai = new[] { 7, 8 };
		});
		PlayerLoop.Frame();

		Assert.Equal("KICKBOXING", style.ButtonText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerKickBoxerStyle"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerBoxerStyle"));
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("PlayerPunchesOrKicks"));
		Assert.Equal(3, PlayerPrefs.GetInt("PlayerSpecialAttackLength"));
		Assert.Equal(6, PlayerPrefs.GetInt("PlayerSpecialAttack2"));
		Assert.True(style.ButtonNameText[2].activeSelf);
		Assert.False(style.ButtonNameText[1].activeSelf);

		// Two right swaps from index 2 go to 3 and then wrap to 0, STANDARD. This sets the
		// standard flag, clears the Muay Thai flag, and replaces the attack list with the single
		// entry 1.
		style.RightSwap();
		style.RightSwap();
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerFightinStyleSawp"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerStandardStyle"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerMaoThaiStyle"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerSpecialAttack0"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerSpecialAttackLength"));
	}

	[Fact]
	public void CustomisePanels_ArrowsShowOnePanelAndTheSliderTurnsTheFighter()
	{
		CustomSwapping pages = null;
		TurnPlayerCustom turn = null;
		// Both scripts are built inside LoadScene, and the frame after it runs their start-up code
		// before the arrows are pressed.
		PlayerLoop.LoadScene(() =>
		{
			Scene.MainCamera();
			pages = Scene.Object("Panels").AddComponent<CustomSwapping>();
			Scene.Fill(pages);
			turn = Scene.Object("Turn").AddComponent<TurnPlayerCustom>();
			turn.PlayerGO = Scene.Object("Fighter");
		});
		PlayerLoop.Frame();

		// One left swap shows the hair and beard panel. Two right swaps then show the body skin
		// panel with the other three panels hidden.
		pages.SwapL();
		Assert.True(pages.HairBeardGO.activeSelf);
		pages.SwapR();
		pages.SwapR();
		Assert.True(pages.BodySkinGO.activeSelf);
		Assert.False(pages.HairBeardGO.activeSelf || pages.PlayerInfoGO.activeSelf || pages.BodyMorphGO.activeSelf);

		// A slider value of 0.25 must leave the fighter's yaw at 270 degrees, compared to two
		// decimal places.
		turn.Rotation(0.25f);
		Assert.Equal(270f, turn.PlayerGO.transform.eulerAngles.y, 2);
	}

	// 23 Show saved looks

	[Fact]
	public void SavedLook_BothLoadersShowTheSavedLookWithTattoo0AsSaved()
	{
		// Both loaders read the same seeded keys. No tattoo key is set, so both must show Tattoo0.
		FighterScene.Textures();
		PlayerPrefs.SetString("Cloth", "MT5");
		PlayerPrefs.SetInt("Normals", 2);
		PlayerPrefs.SetInt("Skins", 4);
		PlayerPrefs.SetInt("HairStyle", 1);
		PlayerPrefs.SetInt("HairColor", 5);
		PlayerPrefs.SetFloat("BodyFat", 30);
		PlayerPrefs.SetInt("BeardStyle", 2);
		PlayerPrefs.SetInt("BeardColor", 9);
		CreatePrefabPlayer create = null;
		GenerateYourPlayer generate = null;
		PlayerLoop.LoadScene(() =>
		{
			create = Scene.Object("Create").AddComponent<CreatePrefabPlayer>();
			create.YourPlayerOnStart = true;
			FighterScene.Look(out create.PLayer1Meshs, out create.Player1Hair, out create.Player1Beard, out create.Player1Body, out create.Player1Cloth);
			generate = Scene.Object("Generate").AddComponent<GenerateYourPlayer>();
			FighterScene.Look(out generate.PLayer1Meshs, out generate.Player1Hair, out generate.Player1Beard, out generate.Player1Body, out generate.Player1Cloth);
		});
		PlayerLoop.Frame();

		var looks = new[]
		{
			(create.Player1Body, create.Player1Cloth, create.PLayer1Meshs, create.Player1Hair, create.Player1Beard),
			(generate.Player1Body, generate.Player1Cloth, generate.PLayer1Meshs, generate.Player1Hair, generate.Player1Beard),
		};
		// The same assertions run on both loaders' objects, so the two must produce the same look.
		// The body fat of 30 appears as the weight of blend shape 5 on mesh 0, and beard colour 9
		// shows as blue.
		foreach (var (body, cloth, meshes, hair, beard) in looks)
		{
			Assert.Equal("Tattoos/Tattoo0", body.GetTexture("_Overlay2").name);
			Assert.Equal("Normals/BodyNormal2", body.GetTexture("_NormalMap").name);
			Assert.Equal("Skins/Skin4", body.GetTexture("_DiffuseBase").name);
			Assert.Equal("Cloth/MT5", cloth.GetTexture("_MainTex").name);
			Assert.False(meshes[1].activeSelf);
			Assert.Equal(30f, meshes[0].GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(5));
			Assert.True(hair[1].activeSelf);
			Assert.Equal(199f / 255f, hair[1].GetComponent<Renderer>().material.GetColor("_Color").r, 4);
			Assert.True(beard[2].activeSelf);
			Assert.Equal(Color.blue, beard[2].GetComponent<Renderer>().material.GetColor("_Color"));
		}
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void SavedLook_FatBodyTakesTheFatMapTrainingHidesHairAndTheOpponentComesFromEnemyKeys()
	{
		FighterScene.Textures();
		// A body fat of 60 overrides the saved normal map 2 with BodyNormal3. TrainingBool hides
		// the saved hair style 1.
		PlayerPrefs.SetFloat("BodyFat", 60);
		PlayerPrefs.SetInt("Normals", 2);
		PlayerPrefs.SetInt("HairStyle", 1);
		PlayerPrefs.SetInt("EnemyMeshInt", 1);
		PlayerPrefs.SetString("EnemyCloth", "MT7");
		PlayerPrefs.SetString("EnemySkin", "Skin2");
		PlayerPrefs.SetInt("EnemyHair", 2);
		PlayerPrefs.SetString("EnemyHairColor", "red");
		CreatePrefabPlayer create = Scene.Make<CreatePrefabPlayer>(c =>
		{
			c.YourPlayerOnStart = true;
			c.TrainingBool = true;
			FighterScene.Look(out c.PLayer1Meshs, out c.Player1Hair, out c.Player1Beard, out c.Player1Body, out c.Player1Cloth);
			FighterScene.Look(out c.PLayer2Meshs, out c.Player2Hair, out c.Player2Beard, out c.Player2Body, out c.Player2Cloth);
		});
		PlayerLoop.Frame();
		Assert.Equal("Normals/BodyNormal3", create.Player1Body.GetTexture("_NormalMap").name);
		Assert.False(create.Player1Hair[1].activeSelf);

		// Called with true, player 2's cloth texture stays unset. Called with false, player 2 is
		// built from the Enemy keys: mesh 1 replaces mesh 0, cloth MT7, skin Skin2, and hair 2.
		// Normal map 1 and tattoo 0 are used whatever the player's own keys hold.
		create.CreatePlayerFunc(100, true, "");
		Assert.Null(create.Player2Cloth.GetTexture("_MainTex"));
		create.CreatePlayerFunc(100, false, "");
		Assert.True(create.PLayer2Meshs[1].activeSelf);
		Assert.False(create.PLayer2Meshs[0].activeSelf);
		Assert.Equal("Cloth/MT7", create.Player2Cloth.GetTexture("_MainTex").name);
		Assert.Equal("Skins/Skin2", create.Player2Body.GetTexture("_DiffuseBase").name);
		Assert.Equal("Normals/BodyNormal1", create.Player2Body.GetTexture("_NormalMap").name);
		Assert.Equal("Tattoos/Tattoo0", create.Player2Body.GetTexture("_Overlay2").name);
		Assert.True(create.Player2Hair[2].activeSelf);
		Assert.Equal(0.78039217f, create.Player2Hair[2].GetComponent<Renderer>().material.GetColor("_Color").r);
	}

	// 24 Owned fighters

	[Fact]
	public void OwnedFighters_AreThoseWhoseStoreKeyIs1AndARecountAddsANewBuy()
	{
		// A fighter counts as owned when its name plus Store is saved as 1. The list keeps the
		// order of StoreCharacters.
		PlayerPrefs.SetInt("BuakawStore", 1);
		StorePlayers store = Scene.Make<StorePlayers>(s =>
		{
			foreach (string name in new[] { "Poe", "Buakaw", "Saenchai" })
			{
				s.StoreCharacters.Add(name);
				s.AllStoreCharacters.Add(Scene.Object(name, false));
			}
		});
		Assert.Equal(new[] { "Buakaw" }, store.AvaibleCharacters.Select(c => c.name));

		PlayerPrefs.SetInt("PoeStore", 1);
		// CalcAgain is called after PoeStore is set so the list is rebuilt. Poe then comes before
		// Buakaw, matching its place in StoreCharacters.
		store.CalcAgain();
		Assert.Equal(new[] { "Poe", "Buakaw" }, store.AvaibleCharacters.Select(c => c.name));
	}
}
