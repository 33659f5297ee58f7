/*
 * Holds game-wide state in one lazily created object that the scene scripts read and write through
 * Instance. It is a plain class rather than a component, so its values live for the whole run and
 * survive scene loads; GameController1 relies on this for gamelevel, counter, timerStart and
 * gamewin. The GameObject fields refer to scene objects, which Unity destroys on a scene load
 * unless they are kept alive elsewhere.
 */
using UnityEngine;


using System.Collections.Generic;


public class GameManager

{
	
	private static GameManager instance;
	
	
#region Variable Declarations



	public bool isshower;

#region Extras variables

	public int i_SelectedFrame;
	public int i_SelectedBackground;
	
	public bool b_isFrameSelected;
	public bool b_isBackgroundSelected;
	
	public GameObject IndicationHand;
	
	private GameObject gameSound;
	
#endregion
	
#region penguin dress up
	
	public bool b_isHairButtonClicked;
	
	public bool b_isHatSelected;
	public bool b_isDressSelected;
	public bool b_isMufflerSelected;
	public bool b_isBraceletSelected;
	public bool b_isOtherstuffSelected;
	
	public bool b_isGlassesSelected;
	public bool b_isTextureSelected;
	public bool b_isBorderSelected;
	
	public int i_Selectednailpolish;

	
#endregion
	
#region Level variables
	
	/// <summary>
	/// MainMenu sets this true while its exit dialog is open, which blocks its play and rate
	/// buttons and the Escape key.
	/// </summary>
	public bool ismenuclickable;
	public float				f_MixingAlpha;
	public ParticleSystem BubbleParticalsystem;
	public bool past1true;
	public bool past2true;
	public bool past3true;
	public bool past4true;
	public bool gamepause;
	public bool bowl1ture;
	public bool bowl2ture;
	public bool bowl3ture;
	public bool bowl4ture;
	public bool bowl5ture;
	public bool bowl6ture;
	public bool isleveltrue;
	public bool freemode;
	public bool carriermode;
	public bool gamewin;
	public GameObject pizzaboy;
	public GameObject pizzacam;
	
	public bool readytodrag;
	public bool clickable;
	public GameObject 	buttonsDressup;
	/// <summary>
	/// GameController1 sets this per level and counts a win when it equals 0.
	/// </summary>
	public float counter;
	public bool firsthand;
	public bool secondhand;
	public bool cambtnpress;
	
#region New Mixing
	
	public GameObject AnimMixing;
	public GameObject Mixture;
	public GameObject Blender;
	public GameObject CreamOnShlf;
	public GameObject EggOneOnShlf;
	public GameObject EggTwoOnShlf;
	public GameObject SugarOnShlf;
	public GameObject MilkOnshlf;
	public GameObject MilkInb;
	public GameObject CreamInb;
	public GameObject EggOneInb;
	public GameObject EggTwoInb;
	public GameObject SugarInb;
	public GameObject AnimMilk;
	public GameObject AnimSugar;
	public GameObject MixingSceneButtonNext;
	public GameObject SoundWater;
	public GameObject SoundSalt;
	public GameObject NextButtonFillingScene;
	public GameObject BtnHome;
	
#endregion

#endregion
	
#region Level 2 variables
	
	// Content for ads 
	
	public int counterAds;

	/// <summary>
	/// An int distinct from GameController1's float laptime.
	/// </summary>
	public int laptime;
		
	public GameObject CreamOnScoop;
	public GameObject CreamOnScoopSec;

	/// <summary>
	/// Zero-based index into GameController1's per-level arrays, 0 to 9; gamewin increments it.
	/// </summary>
	public int gamelevel;
	public bool levelcomplete;

	public GameObject ScoopEmpty;
	public GameObject ScoopEmptySec;
	public GameObject Scoop1;
	public GameObject Scoop2;
	public GameObject Hand;
	public GameObject MyObject;
	public GameObject BowlFillingNext;
	public GameObject TapToEatText;
	
#endregion
	
	

#region Level 3 variables
	
	public bool b_ExitDialogEnable;
	
#endregion
	
#region Other variables
	
	public GameObject creamonhand1;

	public List<GameObject> vegetableList;

	public bool b_IsDialogClicked;

	public bool isbubble = true;

	public int i_SelectedLevel = 1;
	public int i_SelectedBRACELET = 1;
	public int i_SceneNo = 1;
	public int i_Selecteddimoned = 1;
	public int i_Selectedflower = 1;
	public int i_Selectedring = 1;
	public int i_Selectednailart = 1;
	public int i_Selectedxpression = 1;
	public int i_SelectedBorder = 1;
	public int i_SelectedTexture = 1;

	public int counterAdsselection = 1;

	public string s_DialogObjectName = string.Empty;

	/// <summary>
	/// Starts true, so GameController1's countdown runs from the first level it loads.
	/// </summary>
	public bool timerStart = true;

	public float counterc = 1f;
	
#endregion


#endregion
	/// <summary>
	/// Private, so Instance is the only way to get an object.
	/// </summary>
	private GameManager()
	{
		
	}
	
	public static GameManager Instance
	
	{
		
		get
		
		{
			// Created on first read; every later read returns the same object for the rest of the
			// run.
			if (instance == null)
			{
				
				instance = new GameManager();
				
			}
			
			return instance;
		}
		
	}
}
