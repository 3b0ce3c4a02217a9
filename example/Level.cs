/*
 * Build is the builder that Host.LoadLevel runs, and Host skips every Awake until Build returns,
 * so each field set here after AddComponent is already in place when the scripts wake. Every
 * object is made through Node; Button makes the dialog buttons and Tinted makes the route's two
 * materials.
 */
using UnityEngine;

// The one level, built in code as a scene file would hold it: every script with the objects that it and its
// own lookups need, and the Inspector values that its fields need.
public static class Level
{
	public const string Name = "Level";

	public static void Build()
	{
		// The UI: its root and camera, two stretched nodes, and two localized images.
		GameObject ui = Node("UIRoot", null);
		ui.AddComponent<UIRoot>();
		GameObject uiCamera = Node("UICamera", ui);
		uiCamera.AddComponent<Camera>();
		uiCamera.AddComponent<ScreenAdaptation_NGUI>();
		Node("UINode", ui).AddComponent<UINodeAdaptation>();
		GameObject texture = Node("UITextureNode", ui);
		texture.AddComponent<UITexture>();
		texture.AddComponent<UINodeAdaptation>();
		// The texture node is scaled to 1920 by 1080, the host's starting screen size; the screen
		// command changes the screen later but not this scale.
		texture.transform.localScale = new Vector3(1920, 1080, 1);
		GameObject sprite = Node("Sprite", ui);
		sprite.AddComponent<UISprite>().spriteName = "Title_EN";
		sprite.AddComponent<LocalizationImages>();
		GameObject imageButton = Node("ImageButton", ui);
		UIImageButton image = imageButton.AddComponent<UIImageButton>();
		// The button's sprite is on a child node, so the button and the sprite it swaps are
		// separate objects.
		image.target = Node("ImageButtonSprite", imageButton).AddComponent<UISprite>();
		image.normalSprite = "Start_EN";
		image.hoverSprite = "Start_Hover_EN";
		image.pressedSprite = "Start_Pressed_EN";
		image.disabledSprite = "Start_Disabled_EN";
		imageButton.AddComponent<LocalizationImages>();

		// The four dialogs, each button wired to its handler.
		GameObject gameOver = Node("GameOverLayer", ui);
		gameOver.AddComponent<GameOverLayer>();
		GameOverButtons gameOverButtons = gameOver.AddComponent<GameOverButtons>();
		// Each button field holds the child GameObject itself, the object that each dialog's
		// OnButton compares with Equals against the clicked one.
		gameOverButtons._Button_Restart = Button<GameOverButtonClick>("GameOverRestart", gameOver);
		gameOverButtons._Button_Quit = Button<GameOverButtonClick>("GameOverQuit", gameOver);
		LevelUpButtons levelUp = Node("LevelUpButtons", ui).AddComponent<LevelUpButtons>();
		levelUp._Button_Restart = Button<LevelUpButtonClick>("LevelUpRestart", levelUp.gameObject);
		levelUp._Button_Quit = Button<LevelUpButtonClick>("LevelUpQuit", levelUp.gameObject);
		PauseButtons pause = Node("PauseButtons", ui).AddComponent<PauseButtons>();
		pause._Button_Pause = Button<PauseButtonClick>("Pause", pause.gameObject);
		pause._Button_Continue = Button<PauseButtonClick>("Continue", pause.gameObject);
		pause._Button_Restart = Button<PauseButtonClick>("PauseRestart", pause.gameObject);
		pause._Button_Quit = Button<PauseButtonClick>("PauseQuit", pause.gameObject);
		OptionsButtons options = Node("OptionsButtons", ui).AddComponent<OptionsButtons>();
		options._Button_Sound = Button<OptionsButtonClick>("Sound", options.gameObject);
		options._Button_Gyro = Button<OptionsButtonClick>("Gyro", options.gameObject);

		// The route: three markers in a row.
		PathManager route = Node("PathManager", null).AddComponent<PathManager>();
		// Both route materials use an additive particle shader, so the tint goes under _TintColor
		// rather than the _Color that Material.color reads.
		route.m_MatGreen = Tinted("Green", new Color(0, 1, 0, 1));
		route.m_MatRed = Tinted("Red", new Color(1, 0, 0, 1));
		// The loop places PathPoint0, PathPoint1 and PathPoint2 at local z 0, 20 and 40 under the
		// route node.
		for (int i = 0; i < 3; i++)
		{
			GameObject point = Node("PathPoint" + i, route.gameObject);
			point.transform.localPosition = new Vector3(0, 0, 20 * i);
			point.AddComponent<Renderer>();
			point.AddComponent<Collider>();
			point.AddComponent<PathPoint>();
		}

		// The car, its driver camera and headlights, and its gear buttons and input.
		GameObject car = Node("Car", null);
		GameObject playerCar = Node("PlayerCar", car);
		// NameToLayer reads the layer list from the TagManager.asset copied beside the program; a
		// name not in that list gives -1.
		playerCar.layer = LayerMask.NameToLayer("playerCar");
		playerCar.AddComponent<Collider>();
		playerCar.AddComponent<ChangeView>();
		Node("Cardisplay", playerCar);
		playerCar.AddComponent<carfrontlight>();
		GameObject driverCamera = Node("DriverCamera", car);
		driverCamera.transform.localPosition = new Vector3(-0.4f, 1.2f, 0);
		driverCamera.AddComponent<Camera>();
		driverCamera.AddComponent<MyDriverCamera>();
		// One material is shared by both headlights through sharedMaterial, so a change to it
		// shows on both until a script reads Renderer.material, which gives that renderer its own
		// copy.
		Material body = new Material(Shader.Find("Diffuse")) { name = "CarBody" };
		Node("car_frontlight_l", car).AddComponent<Renderer>().sharedMaterial = body;
		Node("car_frontlight_r", car).AddComponent<Renderer>().sharedMaterial = body;
		ChangeGear drive = Node("GearDrive", null).AddComponent<ChangeGear>();
		ChangeGear reverse = Node("GearReverse", null).AddComponent<ChangeGear>();
		reverse.index = 1;
		drive.target = reverse.transform;
		reverse.target = drive.transform;
		// These tags are what GameObject.FindGameObjectWithTag matches, and it returns the first
		// active object with the tag.
		Node("ControlCamera", null).AddComponent<Camera>().gameObject.tag = "ControlCamera";
		Node("Main", null).AddComponent<ScreentInput>().gameObject.tag = "MAIN";
		GameObject mainCamera = Node("MainCamera", null);
		// Camera.main looks for an active object with this tag that has an enabled Camera.
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		mainCamera.transform.position = new Vector3(0, 5, -10);

		// The rest of the scene's scripts.
		GameObject items = Node("ItemControl", null);
		items.AddComponent<ItemControl>();
		Node("Item1", items).transform.localPosition = new Vector3(2, 0, 0);
		Node("Item2", items).transform.localPosition = new Vector3(-2, 0, 0);
		ChangeWater change = Node("ChangeWater", null).AddComponent<ChangeWater>();
		// Only Water0 starts active: the load's Awake pass covers only active objects, so Water1
		// and Water2 wake on the first frame after they are activated.
		change.waters = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject water = Node("Water" + i, change.gameObject);
			water.AddComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Transparent/Diffuse")) { name = "Water" };
			water.AddComponent<WaterMovement>();
			water.SetActive(i == 0);
			change.waters[i] = water;
		}
		Node("AIWayPoint", null).AddComponent<AIWayPointCollision>().gameObject.AddComponent<Collider>();
		carin zone = Node("CarIn", null).AddComponent<carin>();
		zone.gameObject.AddComponent<Collider>();
		zone.c = Node("c", null).AddComponent<Collider>().transform;
		zone.carout1 = Node("carout1", null).AddComponent<Collider>().transform;
		zone.carout1.gameObject.layer = LayerMask.NameToLayer("carout");
		zone.carout2 = Node("carout2", null).AddComponent<Collider>().transform;
		zone.carout3 = Node("carout3", null).AddComponent<Collider>().transform;
		zone.carout4 = Node("carout4", null).AddComponent<Collider>().transform;
		GameObject billboard = Node("Billboard", null);
		billboard.transform.position = new Vector3(10, 0, 10);
		billboard.AddComponent<lookatcamera>();
		GameObject tilted = Node("TiltedBillboard", null);
		tilted.transform.position = new Vector3(-10, 0, 10);
		tilted.transform.localRotation = Quaternion.Euler(0, 0, 30);
		tilted.AddComponent<lookatcamera2>();
		Node("MyGameObject", null).AddComponent<MyGameObject>();
		Node("MyObject", null).AddComponent<MyObject>();
	}

	static GameObject Node(string name, GameObject parent)
	{
		GameObject node = new GameObject(name);
		// Parenting keeps the world position, and every parent here is still at the origin,
		// unrotated and unscaled, when its children are added, so each child starts at local zero
		// and the positions set afterwards are local ones.
		if (parent != null) node.transform.parent = parent.transform;
		return node;
	}

	/// <summary>
	/// The new() constraint matches AddComponent's, which builds the component with its
	/// parameterless constructor.
	/// </summary>
	static GameObject Button<T>(string name, GameObject dialog) where T : Component, new()
	{
		GameObject button = Node(name, dialog);
		button.AddComponent<T>();
		return button;
	}

	/// <summary>
	/// Each call makes a new material, so the green and red route materials never share their
	/// colours.
	/// </summary>
	static Material Tinted(string name, Color tint)
	{
		Material material = new Material(Shader.Find("Particles/Additive")) { name = name };
		material.SetColor("_TintColor", tint);
		return material;
	}
}
