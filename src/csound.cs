/*
 * Plays sound effects by integer id, which indexes the clip array and audio sources taken from a
 * csoundbank component. Init must run first: it takes those arrays, sizes the per-source delay and
 * flag arrays and marks the sound as loaded, and until then play requests return without playing.
 * SeReq either plays a clip at a point through a temporary source, or walks a round-robin cursor
 * over the bank's sources to find an idle one, and _PlaySound does the actual start. Prepare
 * subtracts the frame time from each source's delay, so a positioned sound is not restarted on
 * that source before its clip's length has passed.
 */
using UnityEngine;

public class csound
{
	// sound effect variables
	public const int SE_GAME_SHOOT_ARROW = 0;
	public const int SE_GAME_HIT_AXE = 1;
	public const int SE_GAME_HIT_STAB = 2;
	public const int SE_GAME_HIT_BASH = 3;
	public const int SE_GAME_HIT_PUNCH = 4;
	public const int SE_GAME_HIT_DEEPTHUD = 5;
	public const int SE_GAME_SPEAR_RAIN = 6;
	public const int SE_GAME_SHOOT_WIZ = 7;
	public const int SE_GAME_HIT_VOICEBASH = 8;
	public const int SE_GAME_EXPLODE_BREAK = 9;
	public const int SE_GAME_HIT_BASHBLOOD = 10;
	public const int SE_GAME_SHOOT_SWISH = 11;
	public const int SE_GAME_EXPLODE_DESTROY = 12;
	public const int SE_GAME_HIT_SWORD = 13;
	public const int SE_GAME_HIT_PUNCHAWW = 14;
	public const int SE_GAME_HIT_ARROW = 15;
	public const int SE_GAME_SLASH_AXE = 16;
	public const int SE_MENU_TICK = 17;
	public const int SE_SKILL_INTRO = 18;
	public const int SE_WIN_LETTER = 19;
	public const int SE_CATAPULT_OPEN = 20;
	public const int SE_INVINCIBLE = 21;
	public const int SE_FIRESTRIKE = 22;
	public const int SE_GAME_UI_DROPSKILL = 23;
	public const int SE_MENU_FUSE = 24;
	public const int SE_VOICE_OUCH1 = 25;
	public const int SE_VOICE_OUCH2 = 26;
	public const int SE_VOICE_GIANT = 27;
	public const int SE_VOICE_DRAGON = 28;
	public const int SE_VOICE_MALE_V1 = 29;
	public const int SE_VOICE_MALE_V2 = 30;
	public const int SE_GAME_FOOTSTEPS = 31;
	public const int SE_VOICE_FEMALE_V1 = 32;
	public const int SE_VOICE_FEMALE_V2 = 33;
	public const int SE_MENU_OK = 34;
	public const int SE_MENU_CANCEL = 35;
	public const int SE_MENU_CONFRIM = 36;
	public const int SE_MENU_POPUP_OPEN = 37;
	public const int SE_MENU_POPUP_CLOSE = 38;
	public const int SE_EARTHSPIKE = 39;
	public const int SE_MENU_SLASH = 40;
	public const int SE_MENU_SCRAPE_UP = 41;
	public const int SE_MENU_BACK = 42;
	public const int SE_UNIT_DIE = 43;
	public const int SE_MENU_SLIDE_IN = 44;
	public const int SE_MENU_SLIDE_OUT = 45;
	public const int SE_MENU_BLAST = 46;
	public const int SE_GAME_FIREBALLHIT = 47;
	public const int SE_GAME_CATAPULTSHOOT = 48;
	public const int SE_GAME_CATAPULTHIT = 49;
	public const int SE_GAME_KNIFESMALL = 50;
	public const int SE_GAME_RHINO = 51;
	public const int SE_GAME_PIXIESHOOT = 52;
	public const int SE_GAME_PIXIEHIT = 53;
	public const int SE_GAME_MAGESHOOT = 54;
	public const int SE_GAME_MAGEHIT = 55;
	public const int SE_GAME_WALLHIT = 56;
	public const int SE_GAME_FIREBREATH = 57;
	public const int SE_GAME_ORCHIT = 58;
	public const int SE_GAME_STAGEFLAG = 59;
	public const int SE_GAME_BLDFALL = 60;
	public const int SE_SKILL_ARROWS = 61;
	public const int SE_SKILL_EXPLOSIONS = 62;
	public const int SE_SKILL_FREEZE = 63;
	public const int SE_SKILL_BEAMS = 64;
	public const int SE_SKILL_PLAUGE = 65;
	public const int SE_DISCOVER = 66;
	public const int SE_SKILL_POWERUP = 67;
	public const int SE_GET_COIN = 68;
	public const int SE_GET_ORE = 69;
	public const int SE_BUILD_KANSEI = 70;
	public const int SE_BUILD_START = 71;
	public const int SE_RANK_UP_1 = 72;
	public const int SE_LEVEL_UP = 73;
	public const int SE_GACHA_BEAMS = 74;
	public const int SE_GACHA_CRYSTAL_APPEAR = 75;
	public const int SE_GACHA_ELECTRIC = 76;
	public const int SE_GACHA_ROTATE = 41;
	public const int SE_GACHA_CARD_BIG = 77;
	public const int SE_GACHA_STAR_FLASH = 78;
	public const int SE_GACHA_CRYSTAL_EXPLODE = 79;
	public const int SE_RESULT_SWORD = 80;
	public const int SE_RESULT_BURN = 81;
	public const int SE_CURE = 82;
	public const int SE_RESULT_LOSE1 = 83;
	public const int SE_MENU_CLICK = 84;
	public const int SE_MENU_CLICK2 = 85;
	public const int SE_GAME_KATANA = 86;
	public const int SE_MENU_LOGINBONUS_OPEN = 87;
	public const int SE_MENU_LOGINBONUS_GET = 88;
	public const int SE_GAME_NUMBER_FLASH = 89;
	public const int SE_GAME_FLANK = 90;
	public const int SE_GAME_AMBUSH = 91;
	public const int SE_GAME_SLINGER = 92;
	public const int SE_SUMMON = 93;
	public const int SE_SCREAM = 94;
	public const int SE_GRIFFON_BOMB = 95;
	public const int SE_NEWBATTLE1 = 96;
	public const int SE_NEWBATTLE2 = 97;
	public const int SE_NEWBATTLE3 = 98;
	public const int SE_NEWBATTLE4 = 99;
	public const int SE_NEWBATTLE5 = 100;
	public const int SE_NEWBATTLE6 = 101;
	public const int SE_NEWBATTLE7 = 102;
	public const int SE_NEWBATTLE8 = 103;
	public const int SE_NEWBATTLE9 = 104;
	public const int SE_NEWBATTLE10 = 105;
	public const int SE_NEWBATTLE11 = 106;
	public const int SE_NEWBATTLE12 = 107;
	public const int SE_NEWBATTLE13 = 108;
	/// <summary>
	/// Count of the ids above, whose largest value is 108; SE_GACHA_ROTATE shares id 41 with
	/// SE_MENU_SCRAPE_UP, so both index the same clip.
	/// </summary>
	public const int SE_GAME_COUNT = 109;
	
	private static bool m_PlayPaused;
	private static bool m_CoverClosed;
	
	private static bool audioLoaded;
	
	public static GameObject listener;
	/// <summary>
	/// Round-robin cursor into audiosrc, stepped on after each positioned request.
	/// </summary>
	private static int curIx;
	private static bool[] audio2Dflag;
	/// <summary>
	/// Seconds left before each source may start another positioned clip; it is set to the clip
	/// length on play, lowered by Prepare, and may go below zero.
	/// </summary>
	private static float[] audioDelay;
	private static AudioSource[] audiosrc;
	private static AudioClip[] aclips;
	public static bool fSndPlayed;
	private static bool soundEnabled;
	/// <summary>
	/// Upper bound on the cursor for positioned playback, taken from the bank; it may be smaller
	/// than audiosrc.Length.
	/// </summary>
	private static int nSrc;
	
	static float rep_timer = 0;
	
	public static void Init( GameObject sound_bank )
	{
		_Init( sound_bank );
	}
	
	public static bool LoadSe(int seq , int bank )
	{
		return false;
	}
	
	public static bool LoadMidi(int seq)
	{
		return false;
	}
	
	public static void Prepare()
	{
		if(!soundEnabled || !audioLoaded) {
			return;
		}
		
		float dt = Time.deltaTime;
		
		for(int i=0;i<audioDelay.Length;i++) {
			audioDelay[i] -= dt;
		}
	}

	/// <summary>
	/// Plays req as a one-shot at the listener's position, or at the origin when no listener is
	/// set; it always takes the 2D path, so it returns 0.
	/// </summary>
	public static int SeReq(int req)
	{
		if(listener!=null) {
			return SeReq(req, listener.transform.position, true);
		}
		
		return SeReq(req, Vector3.zero, true);
	}
	
	public static int SeReq(int req , Vector3 pos , bool twod = false )
	{
		// sound not loaded
		if(!soundEnabled || !audioLoaded) {
			return 0;
		}

		// The 2D path leaves the source cursor alone.
		if(twod) {
			_PlaySound(0,req,false,false,pos,twod);
		}
		else {
			// Only cursor values below nSrc can play; otherwise the cursor steps on and the call
			// returns 0, so with nSrc 2 and 4 sources, a request arriving with the cursor on 2 or
			// 3 is dropped.
			if(curIx < nSrc) {
				int tr = 0;
				// Skips busy sources, wrapping over the whole array; with 3 sources all playing,
				// tr reaches 3 and the call returns -1.
				while(audiosrc[curIx].isPlaying) {
					curIx = (curIx+1) % audiosrc.Length;
					tr++;
					if(tr >= audiosrc.Length) {
						return -1; // just don't play, too many of them 
					}
				}
				_PlaySound(curIx,req,false,false,pos,twod);
				// Steps past the source just used so the next request starts from the following
				// one.
				curIx = (curIx+1) % audiosrc.Length;
				return 1;
			}
			else {
				curIx = (curIx+1) % audiosrc.Length;
			}
		}

		return 0;
	}

	/// <summary>
	/// Loops on source 0 with force set, replacing whatever clip it holds; only audioLoaded is
	/// checked here, and _PlaySound still checks soundEnabled.
	/// </summary>
	public static int SeReqLoop(int req)
	{
		if(!audioLoaded) {
			return 0;
		}
		
		_PlaySound(0,req,true,true,Vector3.zero,false);
		
		return 0;
	}
	
	/// <summary>
	/// Stops every bank source; Init must have run, since audiosrc is unset before that.
	/// </summary>
	public static void AllStop()
	{
		for(int i=0;i<audiosrc.Length;i++) {
			audiosrc[i].Stop();
		}
	}
	
	public static void AllPause(bool flag)
	{
	}
	
	public static void CoverClosed(bool flag)
	{
		return;
	}
	
	
	/// <summary>
	/// sound_bank must carry a csoundbank; the clip and source arrays are shared with it, not
	/// copied.
	/// </summary>
	public static void _Init( GameObject sound_bank )
	{
		soundEnabled = true;
		fSndPlayed = false;
		csoundbank sdbank = sound_bank.GetComponent<csoundbank>();
		aclips = sdbank.aclips;
		audiosrc = sdbank.audiosrc;
		nSrc = sdbank.nSrc;
		
		// initialize voice single flag
		audio2Dflag = new bool[audiosrc.Length];
		audioDelay = new float[audiosrc.Length];
		for(int i=0;i<audioDelay.Length;i++) {
			audioDelay[i] = 0.0f;
			audio2Dflag[i] = false;
		}
		
		rep_timer = 0.0f;

		// Set last, so requests proceed only once every array is in place.
		audioLoaded = true;

	}
	
	/// <summary>
	/// Turning sound off blocks new requests only; clips already playing keep running.
	/// </summary>
	public static void SetEnabled(bool en)
	{
		soundEnabled = en;
	}
	
	/// <summary>
	/// With twod set, the clip is played once at pos and source ix is left alone.
	/// </summary>
	public static void _PlaySound(int ix, int so_ef, bool _loop, bool _force, Vector3 pos, bool twod)
	{
		if(!soundEnabled || !audioLoaded) {
			return;
		}
		
		if(twod) {
			// The temporary source takes source 0's volume.
			AudioSource.PlayClipAtPoint(aclips[so_ef], pos, audiosrc[0].volume);
			return;
		}
		
		// valid sound index
		if(so_ef >= 0) {

			// if loop
			if(_loop) {
				// A loop request replaces the clip when the source is idle, forced, or already
				// looping; a busy one-shot source is otherwise left to finish.
				if(!audiosrc[ix].isPlaying || _force || audiosrc[ix].loop) {
					audiosrc[ix].loop = true;
					audiosrc[ix].clip = aclips[so_ef];
					audiosrc[ix].Play();
				}
			}
			else {
				
				audiosrc[ix].loop = false;
				
				// Vector3.zero counts as no position: such clips play as one-shots wherever the
				// source is, without waiting on the delay, and then set it.
				if(pos != Vector3.zero) {
					// A positioned clip waits until this source's delay has run out, then moves
					// the source and restarts it; otherwise the request is dropped.
					if(audioDelay[ix] <= 0) {
						audioDelay[ix] = aclips[so_ef].length;
						audiosrc[ix].gameObject.transform.position = pos;
						audiosrc[ix].clip = aclips[so_ef];
						audiosrc[ix].Play();
					}
				}
				else {
					audiosrc[ix].PlayOneShot(aclips[so_ef]);
					audioDelay[ix] = aclips[so_ef].length;
				}
				
			}
		}
	}
	
	
}
