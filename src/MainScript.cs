/*
 * Runs a tile-tapping piano game on a 4×4 grid of UI buttons, along with its menus, pause and quit
 * panel, text sharing, and Play Games sign-in, achievements and leaderboards. Each song is an
 * array of note strings. Init turns the chosen song into MotHai, the number of black tiles (1 or
 * 2) each row needs, and the button rows 5–8, 9–12 and 13–16 show the entries at BienChay,
 * BienChay+1 and BienChay+2. The tap handlers mark tiles and raise timed flags that Update checks
 * every frame: a completed row leads to ChuyenMau, which plays the row's notes, shifts the grid
 * down and draws the next row, while a wrong tile or a late second tap ends the run through
 * PlayFail and a blinking tile. The score is elapsed time per row scaled by song length, lower
 * being better, and the best Easy and Hard scores persist in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class MainScript : MonoBehaviour {

////////////////////////////////////////////////////////////////////////////////
////////////////////////////// Start - Instance ////////////////////////////////
////////////////////////////////////////////////////////////////////////////////


	private int DoDaiMin = 9999;
	/// <summary>
	/// Tile state exists only as the sprite each button Image shows, and the code compares sprites
	/// by reference, so BlackS marks a tile that still has to be tapped and WhiteS an empty one.
	/// </summary>
	public Sprite BlackS;
	public Sprite WhiteS;
	/// <summary>
	/// TranS is put on rows that lie past the end of the song; a tap on such a tile counts as wrong
	/// because it is not BlackS.
	/// </summary>
	public Sprite TranS;

	/// <summary>
	/// BlueS marks a tile tapped correctly, RedS is the blink colour and the fail banner, and
	/// GreenS is the finish banner.
	/// </summary>
	public Sprite BlueS;
	public Sprite RedS;
	public Sprite GreenS;

	/// <summary>
	/// PlayGameGachS is shown on the play-game button while the "PlayGame" pref is 1, and PlayGameS
	/// while it is 0.
	/// </summary>
	public Sprite PlayGameS;
	public Sprite PlayGameGachS;

	/// <summary>
	/// Set only by the success branch of an Authenticate callback; achievement reports in Start and
	/// leaderboard reports in TopClick run only while it is true.
	/// </summary>
	private bool DaLogin = false;

	private GameObject bti;
	private GameObject btj;
	private GameObject ImageGO;
	private GameObject TextGO;
	private GameObject EasyGO;
	private GameObject HardGO;
	private GameObject ScoreGO;

	private Image imi;
	private Image imj;


	/// <summary>
	/// Set by EasyClick or HardClick, and decides which high-score key a finished run is compared
	/// against.
	/// </summary>
	private bool IsEasy = false;

    /// <summary>
    /// Scratch references that many methods overwrite in turn; none of them keeps a value across
    /// calls.
    /// </summary>
    private GameObject gox;
    private Image imx;

	/// <summary>
	/// Assigned from Au[61] to Au[64] at the end of Start, so no click handler may run before
	/// Start.
	/// </summary>
	private AudioSource ClickS;
	private AudioSource FinishS;
	private AudioSource FailS;
	private AudioSource HSS;

	/// <summary>
	/// Seconds allowed between the first and second tap of a two-tile row before Update declares a
	/// fail.
	/// </summary>
	private float TGGiuaHaiPhim = 0.2f;

	/// <summary>
	/// TGChuyenMau is the time a row was completed; while KTChuyenMau is true, Update calls
	/// ChuyenMau once more than 0.05 s of Time.time has passed since then.
	/// </summary>
	private float TGChuyenMau;
	private bool KTChuyenMau = false;

	/// <summary>
	/// Start looks all of these up by name and leaves only CanStart enabled; the menu handlers then
	/// switch them on and off.
	/// </summary>
	private Canvas CanStart;
    private Canvas CanGO;
    private Canvas CanPlay;
    private Canvas CanChe;
    private Canvas CanGuide;
    private Canvas CanSong;
    private Canvas CanNen;
    private Canvas CanQuit;

    /// <summary>
    /// Every AudioSource on this object, in the order GetComponents returns them: indices 0–60 are
    /// the notes PlayPiano plays and 61–64 the UI sounds, so the object needs at least 65 sources.
    /// </summary>
    private AudioSource[] Au;
    /// <summary>
    /// True after the first tile of a two-tile row is tapped; TGPhim1 holds that tap's time for the
    /// timeout check in Update.
    /// </summary>
    private bool KTPhim1 = false;
    private float TGPhim1;

    /// <summary>
    /// Tiles each row needs, one entry per song entry, built by Init.
    /// </summary>
    public int[] MotHai;
    /// <summary>
    /// Length of the chosen song; also the row count used for the percentage in PlayFail and for
    /// the score formula.
    /// </summary>
    public int DoDaiBai;
    /// <summary>
    /// Index of the song entry shown on Button5–8, which also equals the number of rows cleared so
    /// far.
    /// </summary>
    public int BienChay = 0;
    private float DemBlink = 0f;
    /// <summary>
    /// Time a fail or finish began; Update shows the game-over canvas once more than 1 s has passed
    /// since it.
    /// </summary>
    public float BDDemBlink;
    /// <summary>
    /// While KTBlink is true, Update blinks the button named in ButtonBiBlink between red and
    /// MauBiBlink.
    /// </summary>
    private bool KTBlink = false;
    private string ButtonBiBlink;
    private Sprite MauBiBlink;

    /// <summary>
    /// Whole-number copy of CS, written at the end of every Update.
    /// </summary>
    public int CrScore;
    /// <summary>
    /// Raw score from the formula in Update; lower is better.
    /// </summary>
    private float CS;

    /// <summary>
    /// BatDau turns true on the first tap of a run and KetThuc on fail or finish. Once KetThuc is
    /// set, taps are ignored and the timer stops.
    /// </summary>
    public bool BatDau = false;
    public bool KetThuc = false;
    /// <summary>
    /// Time of the first tap, later pushed forward 0.05 s by each two-tile row; TongTG is Time.time
    /// minus it while the run lasts.
    /// </summary>
    private float BatDauDem;
    public float TongTG;

    /// <summary>
    /// Which of Button5–8 have been tapped in the current row; ChuyenMau clears all four when the
    /// row advances.
    /// </summary>
    public bool Kt5;
    public bool Kt6;
    public bool Kt7;
    public bool Kt8;



    
    /// <summary>
    /// Subject and body text passed to the Android share intent in ShareAndroidText.
    /// </summary>
    private string subject = "Justine Bieber: Piano Go";
    private string body = "Get Justine Bieber Piano Go On GooglePlay: https://play.google.com/store/apps/details?id=YOUR_APP_ID or Apple Store: https://itunes.apple.com/app/YOUR_APP_ID";

    /// <summary>
    /// Each song array holds one entry per row. PlayPiano sounds every character of an entry
    /// together when the row is cleared, and Init makes a one-character entry a one-tile row and
    /// any longer entry a two-tile row.
    /// </summary>
    private string[] Bai2 = {"eul", "k", "j", "h", "f", "z", "k", "wyl", "k", "j", "h", "d", "h", "j", "f", "qtl", "k", "j", "h", "s", "d", "p-a", "wy", "a", "p", "dh", "eu", "e", "d", "d", "d", "s", "f", "f", "wy", "w", "d", "d", "d", "s", "f", "s", "qt", "q", "d", "d", "d", "s", "f", "d", "s", "wyd", "d", "f", "d", "s", "eu", "e", "d", "d", "d", "f", "f", "wy", "ws", "d", "d", "s", "d", "f", "s", "q", "tp", "q", "d", "d", "s", "f", "s", "wyd", "d", "f", "d", "y", "s", "s6", "0", "s", "f", "a", "a", "a", "s", "5", "9", "f", "a", "a", "a", "p", "4", "8", "f", "a", "a", "a", "s", "wyd", "d", "f", "d", "s", "6", "0", "f", "a", "a", "a", "s", "5", "9", "f", "a", "a", "a", "p", "s", "f", "d", "d", "d", "s", "5d", "9d", "d", "f", "d", "h", "l", "z", "x", "tx", "o", "s", "h", "h", "l", "z", "x", "wz", "y", "l", "k", "l", "h", "ex", "uz", "l", "h", "gj", "q", "t", "i", "h", "l", "z", "x", "tx", "o", "s", "h", "h", "l", "z", "x", "wz", "y", "l", "k", "l", "h", "k", "e", "u", "j", "fh", "q", "t", "i", "o", "s", "d", "f", "f8", "o", "s", "d", "f", "wd", "y", "s", "a", "s", "o", "f", "d", "s", "o", "ip", "w", "t", "y", "u", "1u", "5", "8", "w", "w", "t", "y", "u", "5y", "9", "t", "r", "t", "w", "fu", "dy", "st", "w", "qe", "4", "8", "q"};

    private string[] Bai1 = {"f", "f", "G", "Hu", "H", "G", "GY", "G", "H", "f", "fT", "f", "G", "H", "jI", "j", "H", "G", "fu", "G", "H", "G", "Y", "f", "f", "G", "Hu", "k", "G", "f", "GY", "H", "G", "f", "T", "f", "G", "G", "H", "jI", "j", "H", "G", "Hu", "G", "H", "G", "Y", "a", "a", "a", "S", "f", "G", "Hu", "k", "H", "Y", "k", "k", "k", "j", "j", "jT", "H", "H", "f", "f", "f", "G", "H", "f", "GI", "H", "fu", "G", "H", "f", "GY", "H", "a", "a", "S", "f", "G", "Hu", "k", "H", "Y", "k", "k", "k", "j", "jT", "H", "f", "f", "f", "G", "H", "f", "GI", "H", "fu", "G", "H", "f", "GY", "H", "f", "f", "f", "H", "HTO", "f", "f", "Geu", "G", "G", "f", "f", "fua", "f", "f", "f", "H", "HTO", "f", "f", "Geu", "G", "G", "f", "H", "ua", "f", "k", "j", "H", "GTO", "f", "f", "H", "Heu", "f", "G", "Hua", "j", "H", "G", "GrI", "f", "f", "k", "kTO", "eu", "k", "k", "k", "krI", "j", "j", "H", "GrI", "f", "f", "H", "Hu", "a", "H", "Gr", "I", "f", "HT", "H", "O", "G", "e", "f", "fu", "G", "Hu", "f", "Ha", "f", "Gr", "f", "I", "f", "u", "a", "u", "f", "fa", "H", "Hu", "a", "H", "Gr", "I", "f", "HT", "H", "O", "G", "e", "f", "fu", "G", "Hu", "f", "Ha", "f", "Gr", "f", "I", "f", "u"};

    private string[] Bai3 = {"h", "j", "h", "s", "d", "f", "d", "s", "d", "p", "h", "j", "h", "s", "d", "f", "d", "s", "d", "p", "s", "d", "f", "d", "s", "d", "d", "a", "a", "a", "o", "p", "s", "h", "f", "d", "f", "s", "h", "f", "d", "s", "h", "f", "d", "f", "s", "h", "f", "d", "s", "h", "h", "f", "d", "s", "h", "h", "f", "d", "s", "s", "d", "f", "d", "f", "d", "f", "d", "s", "f", "d", "s", "h", "f", "d", "f", "h", "f", "d", "s", "h", "d", "f", "s", "s", "s", "d", "s", "s", "s", "d", "g", "f", "d", "d", "s", "s", "d", "d", "s", "s", "d", "d", "d", "s", "d", "d", "s", "f", "d", "s", "s", "d", "s", "sf", "d", "sf", "d", "sf", "d", "sh", "sf", "d", "sf", "d", "sf", "d", "sj", "sf", "d", "sf", "d", "sf", "d", "sh", "f", "d", "f", "f", "f", "d", "f", "d", "d", "s", "sf", "d", "sf", "d", "sf", "d", "sh", "sf", "d", "sf", "d", "sf", "d", "sj", "sf", "d", "sf", "d", "sf", "d", "sh", "f", "d", "f", "f", "f", "d", "f", "d", "d", "s", "s", "d", "f", "d", "f", "s", "s", "s", "h", "f", "d", "s", "s", "s", "d", "g", "f", "d", "d", "s", "s", "d", "d", "s", "s", "s", "s", "d", "f", "d", "f", "s", "p", "f", "d", "f", "s", "s", "d", "f", "d", "d", "s", "s", "d", "f", "d", "d", "s", "s", "d", "f", "d", "s", "s", "d", "f", "d", "f", "s", "p", "f", "f", "d", "s", "f", "f", "d", "s", "d", "d", "s", "s", "s", "d", "f", "s", "p", "o", "f", "f", "f", "f", "d", "d", "s", "s", "f", "d", "d", "s", "s", "s", "s", "d", "sf", "d", "sf", "d", "sf", "d", "sh", "sf", "d", "sf", "d", "sf", "d", "sj", "sf", "d", "sf", "d", "sf", "d", "sh", "f", "d", "f", "f", "f", "d", "f", "d", "d", "s", "sf", "d", "sf", "d", "sf", "d", "sh", "sf", "d", "sf", "d", "sf", "d", "sj", "sf", "d", "sf", "d", "sf", "d", "sh", "f", "d", "f", "f", "f", "d", "f", "d", "ds", "sf", "d", "sf", "d", "sf", "d", "sh", "sf", "d", "sf", "d", "sf", "d", "sj", "sf", "d", "sf", "d", "sf", "d", "sh", "f", "d", "f", "f", "f", "d", "f", "d", "d", "s", "sf", "d", "sf", "d", "sf", "d", "sh", "sf", "d", "sf", "d", "sf", "d", "sj", "sf", "d", "sf", "d", "sf", "d", "sh", "f", "d", "f", "f", "f", "d", "f", "d", "d", "s", "f", "d", "s", "s", "s", "d", "f", "d", "f", "d", "s", "a", "a", "s", "s"};

    private string[] Bai4 = {"O", "P", "s", "O", "s", "P", "D", "s", "P", "O", "P", "s", "S", "D", "P", "O", "P", "s", "P", "O", "P", "O", "O", "P", "s", "O", "s", "P", "D", "s", "P", "i", "O", "P", "s", "P", "O", "P", "O", "P", "D", "S", "s", "s", "P", "O", "P", "s", "g", "s", "D", "P", "O", "s", "P", "O", "P", "s", "P", "s", "D", "i", "O", "O", "P", "s", "s", "D", "D", "S", "s", "P", "s", "g", "s", "D", "P", "O", "s", "D", "g", "D", "P", "s", "P", "s", "s", "i", "O", "O", "P", "s", "P", "P", "P", "O", "P", "s", "O", "s", "P", "P", "O", "O", "i", "O", "P", "s", "P", "P", "O", "P", "O", "P", "s", "O", "i", "s", "P", "P", "O", "O", "i", "O", "P", "s", "P", "O", "P", "O", "P", "O", "s", "P", "P", "s", "P", "O", "i", "s", "s", "s", "D", "S", "s", "s", "P", "O", "P", "O", "g", "D", "s", "S", "D", "S", "s", "s", "P", "O", "P", "s", "P", "s", "S", "D", "S", "s", "s", "O", "P", "h", "g", "D", "g", "D", "D", "D", "D", "s", "P", "O", "P", "s", "S", "D", "P", "O", "P", "s", "P", "O", "P", "O", "O", "P", "s", "g", "s", "D", "P", "O", "s", "P", "D", "s", "P", "O", "P", "s", "S", "D", "P", "O", "P", "s", "P", "O", "P", "O", "O", "P", "s", "g", "s", "D", "P", "O", "s", "P", "D", "s", "P", "i", "O", "P", "s", "P", "O", "P", "O", "P", "D", "S", "s", "s", "P", "O", "P", "s", "O", "s", "s", "P", "O", "P", "s", "D"};

    private string[] Bai5 = {"y", "y", "Y", "y", "y", "t", "y", "y", "Y", "y", "y", "t", "E", "t", "E", "w", "w", "E", "E", "E", "E", "E", "E", "E", "w", "E", "y", "t", "E", "t", "E", "w", "w", "E", "E", "E", "E", "E", "E", "w", "E", "y", "t", "E", "t", "E", "E", "y", "E", "E", "y", "t", "y", "Y", "y", "t", "E", "t", "E", "w", "E", "y", "y", "Y", "i", "y", "y", "Y", "y", "y", "t", "y", "Y", "y", "y", "t", "y", "Y", "y", "y", "E", "E", "E", "E", "t", "y", "y", "Y", "y", "y", "t", "y", "Y", "y", "y", "t", "y", "Y", "y", "y", "E", "E", "E", "E", "t", "y", "y", "Y", "y", "t", "t", "t", "t", "t", "t", "P", "P", "P", "P", "P", "P", "o", "i", "i", "i", "i", "i", "Y", "t", "Y", "t", "y", "y", "Y", "y", "t", "t", "t", "t", "t", "t", "P", "P", "P", "P", "P", "P", "o", "i", "i", "i", "i", "i", "Y", "t", "Y", "t"};

    private string[] Bai6 = {"T", "T", "T", "T", "T", "y", "e", "e", "0", "0", "T", "T", "T", "T", "T", "r", "e", "T", "u", "T", "T", "I", "u", "I", "T", "r", "r", "e", "e", "e", "r", "T", "T", "r", "r", "r", "e", "r", "e", "T", "u", "I", "O", "I", "u", "T", "e", "r", "T", "r", "e", "Q", "0", "r", "T", "r", "e", "0", "T", "r", "e", "T", "u", "I", "O", "I", "u", "T", "r", "e", "T", "r", "e", "Q", "0", "r", "T", "r", "e", "0", "T", "r", "e", "T", "r", "e", "r", "T", "r", "e", "e", "I", "u", "T", "e", "e", "r", "T", "r", "T", "rQ", "r", "r", "T", "r", "Q", "T", "r", "e", "e", "r", "T", "T", "T", "r", "e", "e", "I", "u", "T", "e", "e", "r", "T", "r", "T", "r", "Q", "r", "r", "T", "r", "Q", "T", "r", "e", "e", "r", "e", "e"};

    private string[] Bai7 = {"T", "r", "T", "T", "r", "T", "T", "T", "y", "t", "r", "r", "e", "r", "e", "r", "e", "r", "T", "e", "e", "Q", "e", "e", "Q", "e", "Q", "e", "r", "e", "0", "e", "e", "e", "e", "e", "e", "e", "Q", "0", "T", "T", "T", "T", "T", "T", "T", "T", "T", "y", "r", "r", "r", "r", "r", "r", "r", "r", "r", "r", "r", "T", "e", "r", "Q", "e", "e", "Q", "e", "Q", "e", "r", "e", "0", "e", "e", "e", "e", "e", "e", "e", "Q", "0", "0", "u", "T", "e", "r", "e", "y", "T", "r", "e"};

    /// <summary>
    /// Whichever song array the "BaiChon" pref or a song button selected; ChuyenMau reads the notes
    /// from it.
    /// </summary>
    private string[] BaiDuocChon;

    /// <summary>
    /// Public int field; no code shown here reads or writes it.
    /// </summary>
    public int ktint;
////////////////////////////////////////////////////////////////////////////////
//////////////////////////// FINISH - INSTANCE /////////////////////////////////
////////////////////////////////////////////////////////////////////////////////
////////////////////// START - AWAKE START UPDATE //////////////////////////////
////////////////////////////////////////////////////////////////////////////////





    private void Awake()
    {
        // DoDaiMin starts at 9999 so the first song's length always replaces it, and after the
        // seven checks it holds the shortest song length, which the score formula in Update
        // divides by.
        if(DoDaiMin > Bai1.Length )
        {
            DoDaiMin = Bai1.Length;
        }
        if (DoDaiMin > Bai2.Length)
        {
            DoDaiMin = Bai2.Length;
        }
        if (DoDaiMin > Bai3.Length)
        {
            DoDaiMin = Bai3.Length;
        }
        if (DoDaiMin > Bai4.Length)
        {
            DoDaiMin = Bai4.Length;
        }
        if (DoDaiMin > Bai5.Length)
        {
            DoDaiMin = Bai5.Length;
        }
        if (DoDaiMin > Bai6.Length)
        {
            DoDaiMin = Bai6.Length;
        }
        if (DoDaiMin > Bai7.Length)
        {
            DoDaiMin = Bai7.Length;
        }

        // The screen stays on during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Each default is written only when its key is missing, so values saved by earlier runs
        // survive.
        if(PlayerPrefs.HasKey("PlayGame") == false)
		{
			PlayerPrefs.SetInt("PlayGame",1);
		}
        if (PlayerPrefs.HasKey("Un1") == false)
        {
            PlayerPrefs.SetInt("Un1", 0);
        }
        if (PlayerPrefs.HasKey("Un2") == false)
        {
            PlayerPrefs.SetInt("Un2", 0);
        }
        if (PlayerPrefs.HasKey("Un3") == false)
        {
            PlayerPrefs.SetInt("Un3", 0);
        }
        if (PlayerPrefs.HasKey("Un4") == false)
        {
            PlayerPrefs.SetInt("Un4", 0);
        }
        if (PlayerPrefs.HasKey("Un5") == false)
        {
            PlayerPrefs.SetInt("Un5", 0);
        }


        // On a first run "PlayGame" defaults to 1, so sign-in is attempted here right away.
        gox = GameObject.Find("ButtonPlayGame");
        imx = gox.GetComponent<Image>();
        if (PlayerPrefs.GetInt("PlayGame")==1)
        {
            imx.sprite = PlayGameGachS;
			// Login to Google Service
			GooglePlayGames.PlayGamesPlatform.Activate();
			// Only success sets DaLogin; a failed attempt leaves it false, so TopClick and
			// PlayGameClick try to sign in again.
			Social.localUser.Authenticate((bool success) => {
				if (success == true) {
					DaLogin = true;
				}
			});
        }
        else
        {
            imx.sprite = PlayGameS;
        }

        if (PlayerPrefs.HasKey("BaiChon") == false)
        {
            PlayerPrefs.SetInt("BaiChon", 1);
        }
		// Best scores start at 9999 because lower is better, and a finish replaces the stored
		// value only when the stored value is greater than the new score.
		if (PlayerPrefs.HasKey("HighScoreHard") == false) {
			PlayerPrefs.SetInt ("HighScoreHard", 9999);
		}
		if (PlayerPrefs.HasKey("HighScoreEasy") == false) {
			PlayerPrefs.SetInt ("HighScoreEasy", 9999);
		}

        if (PlayerPrefs.HasKey("PlayGame") == false)
        {
            PlayerPrefs.SetInt("PlayGame", 1);
        }

        if (PlayerPrefs.HasKey("SoLanPlay") == false)
        {
            PlayerPrefs.SetInt("SoLanPlay", 0);
        }
        // Counts every Awake of this component; Start uses the count to choose which show call to
        // make and to unlock the play-count achievements.
        PlayerPrefs.SetInt("SoLanPlay", PlayerPrefs.GetInt("SoLanPlay") + 1);
    }









    private void Start()
	{

        // Every third count calls the interstitial show method and the rest call the banner one;
        // for example, counts 3, 6 and 9 take the first branch and 4 and 5 the second.
        if (PlayerPrefs.GetInt("SoLanPlay") % 3 == 0)
        {
            AdmobVNTIS_Interstitial._showInterstitial();
        }
        else
        {
            AdmobVNTIS._showBanner();
        }


		// Reads DaLogin as it stands when Start runs. Each threshold is strict, so the first
		// achievement needs a count of 11. Its "Un" pref is set before the report and the callback
		// ignores the result, so a report is attempted once only.
		if (DaLogin == true) {
            if(PlayerPrefs.GetInt("Un1")==0 && PlayerPrefs.GetInt("SoLanPlay")>10)
            {
                PlayerPrefs.SetInt("Un1", 1);
                Social.ReportProgress(GPGIds.achievement_play_10_games, 100.0f, (bool success) => {

                });
            }
            if (PlayerPrefs.GetInt("Un2") == 0 && PlayerPrefs.GetInt("SoLanPlay") > 100)
            {
                PlayerPrefs.SetInt("Un2", 1);
                Social.ReportProgress(GPGIds.achievement_play_100_games, 100.0f, (bool success) => {

                });
            }
            if (PlayerPrefs.GetInt("Un3") == 0 && PlayerPrefs.GetInt("SoLanPlay") > 200)
            {
                PlayerPrefs.SetInt("Un3", 1);
                Social.ReportProgress(GPGIds.achievement_play_200_games, 100.0f, (bool success) => {

                });
            }
            if (PlayerPrefs.GetInt("Un4") == 0 && PlayerPrefs.GetInt("SoLanPlay") > 300)
            {
                PlayerPrefs.SetInt("Un4", 1);
                Social.ReportProgress(GPGIds.achievement_play_300_games, 100.0f, (bool success) => {

                });
            }
            if (PlayerPrefs.GetInt("Un5") == 0 && PlayerPrefs.GetInt("SoLanPlay") > 500)
            {
                PlayerPrefs.SetInt("Un5", 1);
                Social.ReportProgress(GPGIds.achievement_play_500_games, 100.0f, (bool success) => {

                });
            }
        }

        // Only the start menu canvas stays visible; game-over, cover, song list, play, guide,
        // background and quit canvases start hidden.
        CanStart = GameObject.Find("CanvasStart").GetComponent<Canvas>();
        CanStart.enabled = true;
        CanGO = GameObject.Find("CanvasGO").GetComponent<Canvas>();
        CanGO.enabled = false;
        CanChe = GameObject.Find("CanvasChe").GetComponent<Canvas>();
        CanChe.enabled = false;
        CanSong = GameObject.Find("CanvasSong").GetComponent<Canvas>();
        CanSong.enabled = false;
        CanPlay = GameObject.Find("CanvasPlay").GetComponent<Canvas>();
        CanPlay.enabled = false;
        CanGuide = GameObject.Find("CanvasGuide").GetComponent<Canvas>();
        CanGuide.enabled = false;
        CanNen = GameObject.Find("CanvasNen").GetComponent<Canvas>();
        CanNen.enabled = false;
        CanQuit = GameObject.Find("CanvasQuit").GetComponent<Canvas>();
        CanQuit.enabled = false;

        gox = GameObject.Find("ButtonPlayGame");
        imx = gox.GetComponent<Image>();
        if (PlayerPrefs.GetInt("PlayGame") == 1)
        {
			imx.sprite = PlayGameGachS;
        }
        else
        {
            imx.sprite = PlayGameS;
        }

        // The game-over panel is filled for a failure up front; the finish branch of ChuyenMau
        // overwrites the banner, text and score.
        ImageGO = GameObject.Find("ImageGO");
        TextGO = GameObject.Find("TextGO");
        EasyGO = GameObject.Find("EasyGO");
        HardGO = GameObject.Find("HardGO");
        ScoreGO = GameObject.Find("ScoreGO");
        Image im1;
        im1 = ImageGO.GetComponent<Image>();
        im1.sprite = RedS;
        Text te1;
        te1 = TextGO.GetComponent<Text>();
        te1.text = "FAIL!";

        te1 = EasyGO.GetComponent<Text>();
        te1.text = "BEST EASY: " + PlayerPrefs.GetInt("HighScoreEasy").ToString();

		te1 = HardGO.GetComponent<Text>();
		te1.text = "BEST HARD: " + PlayerPrefs.GetInt("HighScoreHard").ToString();

		te1 = ScoreGO.GetComponent<Text>();
		te1.text = string.Empty;

        Au = GetComponents<AudioSource>();
        int buttonNumber;

        // The three rows on screen before play each get one black tile: Button6 always, then one
        // of 9–12 and one of 13–16. These rows are drawn before a song is known, which is why Init
        // forces the first three counts to 1.
        gox = GameObject.Find("Button6");
        imx = gox.GetComponent<Image>();
        imx.sprite = BlackS;

        // Random.Range with int arguments leaves out the upper bound, so this picks 9, 10, 11 or
        // 12.
        buttonNumber = Random.Range(9, 13);
        gox = GameObject.Find("Button" + buttonNumber.ToString());
        imx = gox.GetComponent<Image>();
        imx.sprite = BlackS;


        buttonNumber = Random.Range(13, 17);
        gox = GameObject.Find("Button" + buttonNumber.ToString());
        imx = gox.GetComponent<Image>();
        imx.sprite = BlackS;

        // Only "BaiChon" values 1 to 7 select a song; they match what the song buttons store.
        if (PlayerPrefs.GetInt("BaiChon")==1)
        {
            BaiDuocChon = Bai1;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 2)
        {
            BaiDuocChon = Bai2;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 3)
        {
            BaiDuocChon = Bai3;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 4)
        {
            BaiDuocChon = Bai4;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 5)
        {
            BaiDuocChon = Bai5;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 6)
        {
            BaiDuocChon = Bai6;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 7)
        {
            BaiDuocChon = Bai7;
        }

        // Must run before any tap, since every tap handler indexes MotHai with BienChay.
        Init(BaiDuocChon);

		// The UI sounds take the four slots after the 61 note sources.
		ClickS = Au[61];
		FinishS = Au[62];
		FailS = Au[63];
		HSS = Au[64];

    }

////////////////////////////////////////////////////////////////////////////////
//////////////////////// AWAKE START UPDATE - FINISH ///////////////////////////
////////////////////////////////////////////////////////////////////////////////
////////////////////// START - MENU FUNCTION ///////////////////////////////////
////////////////////////////////////////////////////////////////////////////////






    private void Init(string[] bdc)
    {
        // An entry of length 1 needs one tile and any longer entry needs two; for example, a
        // three-character entry also yields 2.
        DoDaiBai = bdc.Length;
        MotHai = new int[DoDaiBai];
        for (int i=0;i<DoDaiBai;i++)
        {
            if(bdc[i].Length==1)
            {
                MotHai[i] = 1;
            }
            else
            {
                MotHai[i] = 2;
            }
        }
        // The first three rows were already drawn with one tile each by Start and are not redrawn
        // when the song changes, so their counts must be 1 whatever the song holds. This requires
        // a song of at least three entries.
        MotHai[0] = 1;
        MotHai[1] = 1;
        MotHai[2] = 1;
    }
    /// <summary>
    /// Stores the choice for later launches, rebuilds MotHai for the new song and closes the song
    /// list; Button2CC to Button7CC do the same for their songs.
    /// </summary>
    public void Button1CC()
    {
        ClickS.Play();
        PlayerPrefs.SetInt("BaiChon", 1);
        BaiDuocChon = Bai1;
        Init(BaiDuocChon);
        CanSong.enabled = false;
    }
    public void Button2CC()
    {
        ClickS.Play();
        PlayerPrefs.SetInt("BaiChon", 2);
        BaiDuocChon = Bai2;
        Init(BaiDuocChon);
        CanSong.enabled = false;
    }
    public void Button3CC()
    {
        ClickS.Play();
        PlayerPrefs.SetInt("BaiChon", 3);
        BaiDuocChon = Bai3;
        Init(BaiDuocChon);
        CanSong.enabled = false;
    }
    public void Button4CC()
    {
        ClickS.Play();
        PlayerPrefs.SetInt("BaiChon", 4);
        BaiDuocChon = Bai4;
        Init(BaiDuocChon);
        CanSong.enabled = false;
    }
    public void Button5CC()
    {
        ClickS.Play();
        PlayerPrefs.SetInt("BaiChon", 5);
        BaiDuocChon = Bai5;
        Init(BaiDuocChon);
        CanSong.enabled = false;
    }
    public void Button6CC()
    {
        ClickS.Play();
        PlayerPrefs.SetInt("BaiChon", 6);
        BaiDuocChon = Bai6;
        Init(BaiDuocChon);
        CanSong.enabled = false;
    }
    public void Button7CC()
    {
        ClickS.Play();
        PlayerPrefs.SetInt("BaiChon", 7);
        BaiDuocChon = Bai7;
        Init(BaiDuocChon);
        CanSong.enabled = false;
    }

////////////////////////////////////////////////////////////////////////////////
/////////////////////// START - ON CLICK FUNCTION //////////////////////////////
////////////////////////////////////////////////////////////////////////////////
////////////////////////////////////////////////////////////////////////////////


    public void Button5Click()
    {
        // Any tap while BienChay is 0 starts the run and the clock, even a wrong tap, which then
        // fails at once.
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau == true && KetThuc == false)
        {
            gox = GameObject.Find("Button5");
            imx = gox.GetComponent<Image>();
            // Only a black tile is a correct tap; white, blue or transparent tiles all fail.
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt5 = true;

                // ck counts the tiles tapped in this row, this one included; for example, when the
                // row needs 2 and Kt7 is already true, ck becomes 2 and the row completes.
                int ck = 1;
                if (Kt6 == true) ck += 1;
                if (Kt7 == true) ck += 1;
                if (Kt8 == true) ck += 1;

                // Completing the row hands off to Update, which calls ChuyenMau 0.05 s later, and
                // clears KTPhim1 so the two-tile timeout cannot fire for this row.
                if (ck == MotHai[BienChay] )
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;

                }
                else
                {
                    // First tile of a two-tile row: opens the TGGiuaHaiPhim window that Update
                    // checks. Moving BatDauDem forward 0.05 s takes 0.05 s off TongTG for each
                    // such row.
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem = BatDauDem + 0.05f;
                }
            }
            else
            {
				
                // Setting KetThuc here makes further taps do nothing, and Update drops a pending
                // row move or second-tap window.
                KetThuc = true;
                // Starts the 1 s blink before the game-over canvas; with MauBiBlink set to WhiteS,
                // the tapped tile alternates between red and white.
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button5";
                PlayFail();
				FailS.Play ();
                KTBlink = true;
            }

        }
    }
    /// <summary>
    /// Same flow as Button5Click for Button6, with ck counting the Kt5, Kt7 and Kt8 flags.
    /// </summary>
    public void Button6Click()
    {
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau == true && KetThuc == false)
        {
            gox = GameObject.Find("Button6");
            imx = gox.GetComponent<Image>();
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt6 = true;

                int ck = 1;
                if (Kt5 == true) ck += 1;
                if (Kt7 == true) ck += 1;
                if (Kt8 == true) ck += 1;

                if (ck == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;

                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem = BatDauDem + 0.05f;
                }
            }
            else
            {
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button6";

                PlayFail();
				FailS.Play ();
                KTBlink = true;
            }

        }
    }
    /// <summary>
    /// Same flow as Button5Click for Button7, with ck counting the other three flags.
    /// </summary>
    public void Button7Click()
    {
        if (BienChay == 0)
        {
            BatDau = true;

            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau == true && KetThuc == false)
        {
            gox = GameObject.Find("Button7");
            imx = gox.GetComponent<Image>();
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt7 = true;

                int ck = 1;
                if (Kt6 == true) ck += 1;
                if (Kt5 == true) ck += 1;
                if (Kt8 == true) ck += 1;

                if (ck == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem = BatDauDem + 0.05f;
                }
            }
            else
            {
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button7";
                KTBlink = true;
				PlayFail();
				FailS.Play ();
            }

        }
    }
    /// <summary>
    /// Same flow as Button5Click for Button8, with ck counting the other three flags.
    /// </summary>
    public void Button8Click()
    {
        if (BienChay == 0)
        {
            BatDau = true;

            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau == true && KetThuc == false)
        {
            gox = GameObject.Find("Button8");
            imx = gox.GetComponent<Image>();
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt8 = true;

                int ck = 1;
                if (Kt6 == true) ck += 1;
                if (Kt7 == true) ck += 1;
                if (Kt5 == true) ck += 1;

                if (ck == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem = BatDauDem + 0.05f;
                }
            }
            else
            {
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button8";
                KTBlink = true;
                KetThuc = true;
				PlayFail();
				FailS.Play ();
            }

        }
    }

////////////////////////////////////////////////////////////////////////////////
/////////////////////// FINISH - ON CLICK FUNCTION /////////////////////////////
////////////////////////////////////////////////////////////////////////////////

    private void ChuyenMau()
    {
        // Play bai
        for (int ji = 0; ji < BaiDuocChon[BienChay].Length; ji++)
        {
            // Every character of the current entry is started in the same call, so a
            // multi-character entry sounds as a chord; characters PlayPiano does not list make no
            // sound.
            char cn = BaiDuocChon[BienChay][ji];
            PlayPiano(cn);
        }
        // The flags belong to the row being left; clearing them before the next row keeps ck
        // correct for it.
        Kt5 = false;
        Kt6 = false;
        Kt7 = false;
        Kt8 = false;

        // After this step Button5–8 show entry BienChay, Button9–12 entry BienChay+1, and the new
        // top row entry BienChay+2.
        BienChay++;



        // Copies each row down one row, from Button i+4 into Button i. The ascending order
        // matters: each button is read as a source before a later step overwrites it. Afterwards
        // Button13–16 still duplicate Button9–12 until the code below redraws them.
        for (int i = 1; i <= 12; i++)
        {
            bti = GameObject.Find("Button" + i.ToString());
            imi = bti.GetComponent<Image>();
            btj = GameObject.Find("Button" + (i + 4).ToString());
            imj = btj.GetComponent<Image>();
            imi.sprite = imj.sprite;

        }
        // Dao mau nen

        if (BienChay < DoDaiBai - 2)
        {
            // A two-tile row uses one of three fixed layouts (13 and 15, 13 and 16, 14 and 16);
            // Random.Range(0, 3) yields 0, 1 or 2, so all three occur, and the pair 14 and 15
            // never does.
            if (MotHai[BienChay + 2] == 2)
            {
                int layout;
                GameObject button13 = GameObject.Find("Button13");
                GameObject button14 = GameObject.Find("Button14");
                GameObject button15 = GameObject.Find("Button15");
                GameObject button16 = GameObject.Find("Button16");
                Image image13 = button13.GetComponent<Image>();
                Image image14 = button14.GetComponent<Image>();
                Image image15 = button15.GetComponent<Image>();
                Image image16 = button16.GetComponent<Image>();
                layout = Random.Range(0, 3);
                if (layout == 0)
                {
                    image13.sprite = BlackS;
                    image14.sprite = WhiteS;
                    image15.sprite = BlackS;
                    image16.sprite = WhiteS;
                }
                else if (layout == 1)
                {
                    image13.sprite = BlackS;
                    image14.sprite = WhiteS;
                    image15.sprite = WhiteS;
                    image16.sprite = BlackS;
                }
                else if (layout == 2)
                {
                    image13.sprite = WhiteS;
                    image14.sprite = BlackS;
                    image15.sprite = WhiteS;
                    image16.sprite = BlackS;
                }
            }
            else
            {
                // One random black tile, and the other three are set white explicitly because the
                // row still holds the copied sprites of the row below.
                int buttonNumber;
                buttonNumber = Random.Range(13, 17);
                gox = GameObject.Find("Button" + buttonNumber.ToString());
                imx = gox.GetComponent<Image>();
                imx.sprite = BlackS;

                for (int i = 13; i < 17; i++)
                {
                    if (i != buttonNumber)
                    {
                        GameObject bg = GameObject.Find("Button" + i.ToString());
                        Image im = bg.GetComponent<Image>();
                        im.sprite = WhiteS;
                    }
                }
            }
        }
        else if (BienChay == DoDaiBai - 2)
        {
            gox = GameObject.Find("Button13");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button14");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button15");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button16");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
        }

        else if (BienChay == DoDaiBai - 1)
        {
            gox = GameObject.Find("Button9");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button10");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button11");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button12");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;

        }
        else if (BienChay == DoDaiBai)
        {
            gox = GameObject.Find("Button5");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button6");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button7");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            gox = GameObject.Find("Button8");
            imx = gox.GetComponent<Image>();
            imx.sprite = TranS;
            KetThuc = true;
            BDDemBlink = Time.time;

			// CrScore here is still the value Update stored at the end of the previous frame,
			// since ChuyenMau runs before that assignment. A lower score replaces the saved best
			// and plays HSS; an equal or higher one plays FinishS.
			if (IsEasy == true) {
				if (PlayerPrefs.GetInt ("HighScoreEasy") > CrScore) {
					PlayerPrefs.SetInt ("HighScoreEasy", CrScore);
					HSS.Play ();
				} else {
					FinishS.Play ();
				}
			} else {

				if (PlayerPrefs.GetInt ("HighScoreHard") > CrScore) {
					PlayerPrefs.SetInt ("HighScoreHard", CrScore);
					HSS.Play ();
				} else {
					FinishS.Play ();
				}
			}

            // Replaces the failure banner and text set in Start with the finish version and shows
            // the score.
            imi = ImageGO.GetComponent<Image>();
            imi.sprite = GreenS;
            Text tei1;
            tei1 = TextGO.GetComponent<Text>();
            tei1.text = "FINISH!";

            tei1 = EasyGO.GetComponent<Text>();
            tei1.text = "BEST EASY: " + PlayerPrefs.GetInt("HighScoreEasy").ToString();

			tei1 = HardGO.GetComponent<Text>();
			tei1.text = "BEST HARD: " + PlayerPrefs.GetInt("HighScoreHard").ToString();

			tei1 = ScoreGO.GetComponent<Text>();
			tei1.text = CrScore.ToString();
        }
    }
    private void PlayFail()
    {
        Text scoreText;
        scoreText = ScoreGO.GetComponent<Text>();

        // Integer share of rows cleared; for example, BienChay 57 of DoDaiBai 200 gives 5700 / 200
        // = 28, shown as "28%".
        scoreText.text = (100 * BienChay / DoDaiBai).ToString() + "%";

        // Plays three note sources at once, the same ones PlayPiano uses for '^', 'I' and 'W'.
        Au[10].Play();
        Au[30].Play();
        Au[20].Play();
    }

    private void BlinkB(string buttonName, Sprite otherSprite)
    {
        // Switches the named tile between red and otherSprite every 0.1 seconds of Time.time,
        // showing red on odd tenths.
        bti = GameObject.Find(buttonName);
        imi = bti.GetComponent<Image>();
        // Example: at Time.time 3.15 the product truncates to 31, which is odd, so the tile shows
        // red; at 3.25 it is 32 and the tile shows otherSprite.
        if ((int)(Time.time * 10) % 2 == 1)
        {
            imi.sprite = RedS;
        }
        else
        {
            imi.sprite = otherSprite;
        }
    }


    void Update()
	{

        // Escape toggles the quit panel. Setting timeScale to 0 also freezes Time.time, so elapsed
        // time, the row delay, the two-tap window and the blink timer all stop during the pause.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ClickS.Play();
            if (CanQuit.enabled == false)
            {
                CanQuit.enabled = true;
                Time.timeScale = 0;
            }
            else
            {
                CanQuit.enabled = false;
                Time.timeScale = 1;
            }
        }


        // TongTG and CS change only while a run is in progress, so they hold their last values
        // after a fail or finish.
        if (BatDau == true && KetThuc == false)
        {
            TongTG = Time.time - BatDauDem;
            // Average milliseconds per row, eased for longer songs. Example: TongTG 30 s, DoDaiBai
            // 200 and DoDaiMin 100 give 30 / 200 × 1000 = 150, divided by 1 + 0.1 × 200 / 100 =
            // 1.2, so CS is 125.
            CS = TongTG / DoDaiBai * 1000 / (1 + 0.1f * DoDaiBai / DoDaiMin);
        }
        if (KTChuyenMau == true && KetThuc == false)
        {
            if (Time.time - TGChuyenMau > 0.05f)
            {
                ChuyenMau();
                KTChuyenMau = false;
            }
        }
        // The blink repeats every frame of a fail; after 1 s the game-over canvas replaces the
        // play, background and cover canvases.
        if (KTBlink == true)
        {
            BlinkB(ButtonBiBlink, MauBiBlink);
            if (Time.time - BDDemBlink > 1)
            {
                CanGO.enabled = true;
                CanPlay.enabled = false;
                CanNen.enabled = false;
                CanChe.enabled = false;
            }
        }
        // Finish path: no blink, only the same 1 s delay before the game-over canvas.
        if (KetThuc == true && KTBlink == false)
        {
            if (Time.time - BDDemBlink > 1)
            {
                CanGO.enabled = true;
                CanPlay.enabled = false;
                CanNen.enabled = false;
                CanChe.enabled = false;

            }
        }
        if (KTPhim1 == true && KetThuc == false)
        {
            // Example: a first tap at 10.00 s is checked at the first frame after 10.20 s, and any
            // tile in Button5–8 still black then ends the run with that tile blinking red and
            // black.
            if (Time.time - TGPhim1 > TGGiuaHaiPhim)
            {
                for (int i = 5; i < 9; i++)
                {
                    gox = GameObject.Find("Button" + i.ToString());
                    imx = gox.GetComponent<Image>();
                    if (imx.sprite == BlackS)
                    {
						FailS.Play ();
                        KTPhim1 = false;
                        ButtonBiBlink = "Button" + i.ToString();
                        MauBiBlink = BlackS;
                        BDDemBlink = Time.time;
                        KTBlink = true;
                        PlayFail();
                        KetThuc = true;
                    }
                }
            }
        }
        // The cast truncates, so a CS of 125.9 becomes 125.
        CrScore = (int)(CS);
	}


	/// <summary>
	/// Maps one note character to one of the sources Au[0] to Au[60]; upper and lower case select
	/// different sources, and a character not listed, such as '-', plays nothing.
	/// </summary>
	private void PlayPiano(char C)
	{
        switch (C)
        {
            case '1':
                {
                    Au[0].Play();
                    break;
                }
            case '!':
                {
                    Au[1].Play();
                    break;
                }
            case '2':
                {
                    Au[2].Play();
                    break;
                }
            case '@':
                {
                    Au[3].Play();
                    break;
                }
            case '3':
                {
                    Au[4].Play();
                    break;
                }
            case '4':
                {
                    Au[5].Play();
                    break;
                }
            case '$':
                {
                    Au[6].Play();
                    break;
                }
            case '5':
                {
                    Au[7].Play();
                    break;
                }
            case '%':
                {
                    Au[8].Play();
                    break;
                }
            case '6':
                {
                    Au[9].Play();
                    break;
                }
            case '^':
                {
                    Au[10].Play();
                    break;
                }
            case '7':
                {
                    Au[11].Play();
                    break;
                }
            case '8':
                {
                    Au[12].Play();
                    break;
                }
            case '*':
                {
                    Au[13].Play();
                    break;
                }
            case '9':
                {
                    Au[14].Play();
                    break;
                }
            case '(':
                {
                    Au[15].Play();
                    break;
                }
            case '0':
                {
                    Au[16].Play();
                    break;
                }
            case 'q':
                {
                    Au[17].Play();
                    break;
                }
            case 'Q':
                {
                    Au[18].Play();
                    break;
                }
            case 'w':
                {
                    Au[19].Play();
                    break;
                }
            case 'W':
                {
                    Au[20].Play();
                    break;
                }
            case 'e':
                {
                    Au[21].Play();
                    break;
                }
            case 'E':
                {
                    Au[22].Play();
                    break;
                }
            case 'r':
                {
                    Au[23].Play();
                    break;
                }
            case 't':
                {
                    Au[24].Play();
                    break;
                }
            case 'T':
                {
                    Au[25].Play();
                    break;
                }
            case 'y':
                {
                    Au[26].Play();
                    break;
                }
            case 'Y':
                {
                    Au[27].Play();
                    break;
                }
            case 'u':
                {
                    Au[28].Play();
                    break;
                }
            case 'i':
                {
                    Au[29].Play();
                    break;
                }
            case 'I':
                {
                    Au[30].Play();
                    break;
                }
            case 'o':
                {
                    Au[31].Play();
                    break;
                }
            case 'O':
                {
                    Au[32].Play();
                    break;
                }
            case 'p':
                {
                    Au[33].Play();
                    break;
                }
            case 'P':
                {
                    Au[34].Play();
                    break;
                }
            case 'a':
                {
                    Au[35].Play();
                    break;
                }
            case 's':
                {
                    Au[36].Play();
                    break;
                }
            case 'S':
                {
                    Au[37].Play();
                    break;
                }
            case 'd':
                {
                    Au[38].Play();
                    break;
                }
            case 'D':
                {
                    Au[39].Play();
                    break;
                }
            case 'f':
                {
                    Au[40].Play();
                    break;
                }
            case 'g':
                {
                    Au[41].Play();
                    break;
                }
            case 'G':
                {
                    Au[42].Play();
                    break;
                }
            case 'h':
                {
                    Au[43].Play();
                    break;
                }
            case 'H':
                {
                    Au[44].Play();
                    break;
                }
            case 'j':
                {
                    Au[45].Play();
                    break;
                }
            case 'J':
                {
                    Au[46].Play();
                    break;
                }
            case 'k':
                {
                    Au[47].Play();
                    break;
                }
            case 'l':
                {
                    Au[48].Play();
                    break;
                }
            case 'L':
                {
                    Au[49].Play();
                    break;
                }
            case 'z':
                {
                    Au[50].Play();
                    break;
                }
            case 'Z':
                {
                    Au[51].Play();
                    break;
                }
            case 'x':
                {
                    Au[52].Play();
                    break;
                }
            case 'c':
                {
                    Au[53].Play();
                    break;
                }
            case 'C':
                {
                    Au[54].Play();
                    break;
                }
            case 'v':
                {
                    Au[55].Play();
                    break;
                }
            case 'V':
                {
                    Au[56].Play();
                    break;
                }
            case 'b':
                {
                    Au[57].Play();
                    break;
                }
            case 'B':
                {
                    Au[58].Play();
                    break;
                }
            case 'n':
                {
                    Au[59].Play();
                    break;
                }
            case 'M':
                {
                    Au[60].Play();
                    break;
                }





        }

	}


	/// <summary>
	/// Easy and Hard differ only in IsEasy and in whether CanChe is shown; both open the play,
	/// background and guide canvases, and the guide stays until the first tap.
	/// </summary>
	public void EasyClick ()
	{
		ClickS.Play ();
		IsEasy = true;
		CanChe.enabled = false;
		CanStart.enabled = false;

		CanNen.enabled = true;
		CanPlay.enabled = true;
        CanGuide.enabled = true;
	}
	/// <summary>
	/// Turns CanChe on, and a finished run is then compared against the hard-mode best.
	/// </summary>
	public void HardClick ()
	{
		ClickS.Play ();
		IsEasy = false;
		CanStart.enabled = false;

        CanPlay.enabled = true;
        CanNen.enabled = true;
		CanChe.enabled = true;
        CanGuide.enabled = true;
    }

    /// <summary>
    /// Shows the song list; a song button closes it again.
    /// </summary>
    public void MoreSongClick ()
    {
		ClickS.Play ();
        CanSong.enabled = true;
    }

    /// <summary>
    /// Does the same as the second Escape branch in Update: unpauses and hides the quit panel.
    /// </summary>
    public void ResumeClick ()
    {
		ClickS.Play ();
        Time.timeScale = 1;
        CanQuit.enabled = false;
    }
    /// <summary>
    /// Opens the developer store page in the system handler for the URL.
    /// </summary>
    public void MoreGameClick ()
    {
		ClickS.Play ();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID");
    }


	/// <summary>
	/// Turns the play-game pref on and starts sign-in if needed. The reports below run only if
	/// DaLogin is already true at this point, and they send whatever the prefs hold, which is 9999
	/// for a mode never finished.
	/// </summary>
	public void TopClick ()
	{
		ClickS.Play ();

		gox = GameObject.Find("ButtonPlayGame");
		imx = gox.GetComponent<Image>();

		if (PlayerPrefs.GetInt("PlayGame") == 0)
		{
			imx.sprite = PlayGameGachS;
			PlayerPrefs.SetInt("PlayGame", 1);
		}
		if (DaLogin == false) {
			// Login to Google Service
			GooglePlayGames.PlayGamesPlatform.Activate();
			Social.localUser.Authenticate((bool success) => {
				if (success == true) {
					DaLogin = true;
				}
			});
		}

		if (DaLogin == true) {
			Social.ReportScore(PlayerPrefs.GetInt ("HighScoreEasy"), GPGIds.leaderboard_easy_mode_jb, (bool success) => {
			});
			Social.ReportScore(PlayerPrefs.GetInt ("HighScoreHard"), GPGIds.leaderboard_hard_mode_jb, (bool success) => {
			});
			Social.ShowLeaderboardUI();
		}
	}

    /// <summary>
    /// Toggles the play-game pref and its button sprite; turning it on also starts sign-in when not
    /// signed in, while turning it off does not sign out.
    /// </summary>
    public void PlayGameClick ()
    {
		ClickS.Play ();


        gox = GameObject.Find("ButtonPlayGame");
        imx = gox.GetComponent<Image>();

        if (PlayerPrefs.GetInt("PlayGame") == 1)
        {
            imx.sprite = PlayGameS;
            PlayerPrefs.SetInt("PlayGame", 0);
        }
        else
        {
			imx.sprite = PlayGameGachS;
			PlayerPrefs.SetInt("PlayGame", 1);
			if (DaLogin == false) {
				// Login to Google Service
				GooglePlayGames.PlayGamesPlatform.Activate();
				Social.localUser.Authenticate((bool success) => {
					if (success == true) {
						DaLogin = true;
					}
				});
			}
        }
    }
    /// <summary>
    /// Quits the application instead of changing scene.
    /// </summary>
    public void HomeClick ()
    {
		ClickS.Play ();
		Application.Quit ();
    }
    /// <summary>
    /// Restores timeScale first, since the quit panel may have left it at 0, then loads the scene
    /// named "Menu", which must be in the build.
    /// </summary>
    public void RePlayClick ()
    {
		ClickS.Play ();
		Time.timeScale = 1;
        SceneManager.LoadScene("Menu");
	}

	// START - SHARE

	private IEnumerator ShareAndroidText() {

		// Waits until the current frame has finished rendering before calling into Java.
		yield return new WaitForEndOfFrame();

		//Create intent for action send
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		// Builds an Android ACTION_SEND intent of type text/plain carrying the subject and body
		// fields; these Java calls work only on Android.
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");

		//Put text and subject extra
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);


		// The intent is started from the activity that hosts the Unity player, wrapped in a
		// chooser titled "Share Via".
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

		//Start Activity
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
		currentActivity.Call("startActivity", jChooser);
	}
	/// <summary>
	/// Runs the share as a coroutine so that it starts only after the end-of-frame wait.
	/// </summary>
	public void ShareClick ()
	{
		ClickS.Play ();
		StartCoroutine(ShareAndroidText());
	}

	// FINISH - SHARE

	public void RateClick ()
	{
		// Opens the app's store listing through Application.OpenURL.
		ClickS.Play ();
		Application.OpenURL("market://details?id=YOUR_APP_ID");
	}

}
