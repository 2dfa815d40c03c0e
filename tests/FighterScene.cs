// Scene builders for the fighter, progress and shop screens: each builds the objects that a
// screen's scripts look up, as the scene holds them.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class FighterScene
{
	/// <summary>Sets a serialized private field, as the scene file does.</summary>
	public static void SetField(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	public static T GetField<T>(object target, string field)
	{
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}

	/// <summary>Registers the fighter textures (skins, normal maps, tattoos, cuts, cloth) under their asset paths.</summary>
	public static void Textures()
	{
		string[] paths = { "Skins/Skin", "Normals/BodyNormal", "Tattoos/Tattoo", "Cloth/MT", "Cloth/Cloth", "Cuts/MidCut" };
		foreach (string path in paths)
			for (int i = 0; i <= 71; i++)
				Resources.Register(path + i, new Texture { name = path + i });
		Resources.Register("Cloth/WHITE", new Texture { name = "Cloth/WHITE" });
	}

	/// <summary>A fighter body: a skinned mesh with the body material and the cloth material.</summary>
	public static GameObject Mesh(string name = "PlayerMesh")
	{
		GameObject go = Scene.Object(name);
		go.AddComponent<SkinnedMeshRenderer>().materials = new[] { new Material(), new Material() };
		return go;
	}

	/// <summary>Hidden hair or beard models; slot 0 stands for none.</summary>
	public static GameObject[] Parts(string name, int count)
	{
		var parts = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			parts[i] = Scene.Object(name + i, false);
			parts[i].AddComponent<MeshRenderer>();
		}
		return parts;
	}

	public static Image Picture(string name, bool active = true)
	{
		GameObject go = Scene.Object(name, active);
		go.AddComponent<Button>();
		return go.AddComponent<Image>();
	}

	/// <summary>The customise screen: the player info and its sibling customisers on one object.</summary>
	public static PlayerInfoScript Customise(GameObject mesh)
	{
		PlayerInfoScript info = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("Customise");
			info = go.AddComponent<PlayerInfoScript>();
			foreach (string field in new[] { "_PlayerName", "_PlayerSurName", "_CountryName", "_PlayerAge" })
				SetField(info, field, new GameObject(field).AddComponent<InputField>());
			info.CountryFlagImg = new GameObject("Flag").AddComponent<Image>();
			info.CountryText = Scene.Text("Country");
			go.AddComponent<FalgScript>();
			go.AddComponent<GambleScript>();
			go.AddComponent<BodySkinCustom>().PlayerMesh = mesh;
			HairBeardCustom hair = go.AddComponent<HairBeardCustom>();
			hair.HairsList = Parts("Hair", 3);
			hair.BeardList = Parts("Beard", 3);
			CustomBodyMorph morph = go.AddComponent<CustomBodyMorph>();
			morph.PlayerMesh = mesh;
			morph.FatScrollBar = new GameObject("Fat").AddComponent<Scrollbar>();
			morph.MuscleScrollBar = new GameObject("Muscle").AddComponent<Scrollbar>();
			morph.SlimScrollBar = new GameObject("Slim").AddComponent<Scrollbar>();
			ClothesTattosCustom clothes = go.AddComponent<ClothesTattosCustom>();
			clothes.PlayerMesh = mesh;
			clothes.ShortText = Scene.Text("Short");
		});
		return info;
	}

	public static InputField Field(PlayerInfoScript info, string field)
	{
		return GetField<InputField>(info, field);
	}

	/// <summary>A saved-look loader's fighter: one mesh, hair and beard slots, its own materials.</summary>
	public static void Look(out GameObject[] meshes, out GameObject[] hair, out GameObject[] beard, out Material body, out Material cloth)
	{
		meshes = new[] { Mesh("Mesh0"), Mesh("Mesh1") };
		hair = Parts("Hair", 3);
		beard = Parts("Beard", 3);
		body = new Material();
		cloth = new Material();
	}

	/// <summary>The attributes screen with its fighter, its five bars and the button object with its click sound.</summary>
	public static AttributesScript Attributes(out SendButtonState buttons)
	{
		AttributesScript attributes = null;
		SendButtonState send = null;
		PlayerLoop.LoadScene(() =>
		{
			Scene.MainCamera();
			GameObject go = Scene.Object("Attributes");
			CreatePrefabPlayer prefab = go.AddComponent<CreatePrefabPlayer>();
			Look(out prefab.PLayer1Meshs, out prefab.Player1Hair, out prefab.Player1Beard, out prefab.Player1Body, out prefab.Player1Cloth);
			attributes = go.AddComponent<AttributesScript>();
			attributes.HealthImage = Picture("HealthBar").gameObject;
			attributes.StaminaImage = Picture("StaminaBar").gameObject;
			attributes.PowerImage = Picture("PowerBar").gameObject;
			attributes.SpeedImage = Picture("SpeedBar").gameObject;
			attributes.DefenseImage = Picture("DefenseBar").gameObject;
			attributes.CurrentPlayer1GO = Scene.Object("Fighter");
			attributes.Player1Pos = Scene.Object("FighterPos");
			Scene.Fill(attributes);
			GameObject b = Scene.Object("Buttons");
			b.AddComponent<AudioSource>();
			send = b.AddComponent<SendButtonState>();
			send.AttributesGO = go;
			send.ButtonClickSound = new AudioClip { name = "Click" };
		});
		buttons = send;
		return attributes;
	}

	/// <summary>A tier of the saved skill tree, its count shown on its own text.</summary>
	public static StageScript Tier(string name, int max)
	{
		GameObject go = Scene.Object(name);
		StageScript tier = go.AddComponent<StageScript>();
		tier.TotalStageText = go.AddComponent<Text>();
		tier.MAXStagePoinCount = max;
		tier.NextStageGOS = new GameObject[0];
		return tier;
	}

	public static SkillTreeBtn Skill(string name, int max, GameObject pool, StageScript tier)
	{
		GameObject go = Picture(name).gameObject;
		SkillTreeBtn skill = go.AddComponent<SkillTreeBtn>();
		skill.SkillName = name;
		skill.MaxSkillPoints = max;
		skill.SkillTreeTxt = Scene.Text(name + "Text");
		skill.SkillTreeGO = pool;
		skill.TotalSkillPointsGO = pool;
		skill.ThisSkillTreeSTAGEGO = tier.gameObject;
		skill.InfoBorderGO = Scene.Object(name + "Info", false);
		skill.AllBorderGO = new[] { skill.InfoBorderGO };
		return skill;
	}

	/// <summary>The gamble screen: the roll, its wheel and the counters its prizes refresh.</summary>
	public static GambleScript Gamble(out SpinningGamble wheel)
	{
		GambleScript gamble = null;
		SpinningGamble spin = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("Gamble");
			gamble = go.AddComponent<GambleScript>();
			StorePlayers store = go.AddComponent<StorePlayers>();
			store.StoreCharacters.Add("Poe");
			store.AllStoreCharacters.Add(Scene.Object("Poe", false));
			store.StorePlayerImages.Add(new Sprite { name = "PoeImage" });
			store.CompleteRealNames.Add("TONG POE");
			GameObject wheelGO = Scene.Object("Wheel", false);
			spin = wheelGO.AddComponent<SpinningGamble>();
			spin.AnimC = wheelGO.AddComponent<Animator>();
			spin.GambleGO = go;
			spin.SpinningArrow = Scene.Object("Arrow", false);
			spin.ClothMesh1 = gamble.ClothMesh1 = Scene.Object("Cloth1");
			spin.ClothMesh2 = gamble.ClothMesh2 = Scene.Object("Cloth2");
			gamble.ClothMesh1.AddComponent<MeshRenderer>();
			gamble.ClothMesh2.AddComponent<MeshRenderer>();
			spin.Fighter1Image = gamble.Fighter1Image = Scene.Object("Fighter1").AddComponent<SpriteRenderer>();
			spin.Fighter2Image = gamble.Fighter2Image = Scene.Object("Fighter2").AddComponent<SpriteRenderer>();
			gamble.SpinningGO = wheelGO;
			gamble.HideRollBorderGO = Scene.Object("RollBorder");
			gamble.GloabalBoostGO = Scene.Object("BoostPool");
			gamble.GloabalBoostGO.AddComponent<Text>();
			gamble.GloabalBoostGO.AddComponent<BoostPoints>();
			gamble.GlobalPerksGO = Scene.Object("Perks");
			gamble.GlobalPerksGO.AddComponent<PerksAvaible>().PerksText = Scene.Text("PerksText");
			gamble.GlobalAbillityGO = Scene.Object("Training");
			gamble.GlobalAbillityGO.AddComponent<TrainingPointsEarned>().TrainingPointsText = Scene.Text("TrainingText");
			gamble.GlobalExpEarnedGO = Scene.Object("Points");
			gamble.GlobalExpEarnedGO.AddComponent<Text>();
			gamble.GlobalExpEarnedGO.AddComponent<CoinsErnedScript>();
			Scene.Fill(gamble);
		});
		wheel = spin;
		return gamble;
	}

	/// <summary>A store fighter as its prefab holds it: not in the scene, a CareerFighter with its price and stats.</summary>
	public static GameObject StoreFighter(string surname, int price, float stat)
	{
		GameObject go = Scene.Object(surname, false);
		CareerFighter f = go.AddComponent<CareerFighter>();
		f.Name = "Tong";
		f.Surname = surname;
		f.CountryName = "THAILAND";
		f.Price = price;
		f.Health = f.Stamina = f.Power = f.Speed = f.Defense = stat;
		return go;
	}

	/// <summary>The gold store, on the object that also holds the gamble's outfit list.</summary>
	public static StoreScript Store(params GameObject[] fighters)
	{
		StoreScript store = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("Store");
			go.AddComponent<GambleScript>();
			store = go.AddComponent<StoreScript>();
			store.BigPriceInt = 2;
			store.FighterPosImage = Picture("FighterPos");
			store.ClothMesh1 = Scene.Object("ClothMesh");
			store.ClothMesh1.AddComponent<MeshRenderer>();
			foreach (GameObject f in fighters)
			{
				store.AllFighters.Add(f);
				store.FightersSprite.Add(new Sprite { name = f.name + "Image" });
			}
			Scene.Fill(store);
		});
		return store;
	}

	/// <summary>The special offers popup, one border per offer key.</summary>
	public static SpecialOfferPopup Offers(params string[] keys)
	{
		GameObject go = Scene.Object("SpecialOffers");
		SpecialOfferPopup offers = go.AddComponent<SpecialOfferPopup>();
		foreach (string key in keys)
		{
			offers.SpecialOffersPlayerPrefs.Add(key);
			offers.SpecialOfferBorders.Add(Scene.Object(key + "Offer", false));
		}
		Scene.Fill(offers);
		return offers;
	}
}
