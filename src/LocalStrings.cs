/*
 * Holds the game's on-screen text in three languages and returns it by key. Init must run first.
 * It settles the language index LANG from a stored preference, seeding that preference from the
 * device language on first run. It then fills meshTexts, a dictionary from a string key to a
 * three-element array ordered Japanese, English, Thai. getText indexes that array with LANG, and
 * LANG_EXT turns the same index into a suffix string. A few public static arrays outside the
 * dictionary use the same three-slot layout; all state is static and shared by every caller.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is static, so the class works as one global table. LANG and meshTexts are public
/// and writable, so any code can switch the language or replace the table. Instances carry no state
/// of their own.
/// </summary>
public class LocalStrings {
	
	// Available languages, used for the LocalStrings class lookups.
	public const int JPN = 0;
	/// <summary>
	/// LANG starts as ENG, so reading one of the static arrays below with LANG before Init picks
	/// the English slot. Init then overwrites LANG with the stored choice.
	/// </summary>
	public const int ENG = 1;
	/// <summary>
	/// Init never picks THAI on its own. LANG only becomes 2 when the stored USER_LANGUAGE value
	/// already is 2 or when some code assigns it directly.
	/// </summary>
	public const int THAI = 2;
	
	// Obtain from PlayerPrefs
	public static int LANG = ENG;
	
	/// <summary>
	/// The key-to-translations table filled by Init. It is null until Init runs. Keys use the
	/// default string comparer, which is ordinal and case-sensitive, so "homemain_rewards" and
	/// "HOMEMAIN_REWARDS" would be different keys.
	/// </summary>
	public static Dictionary<string, string[]> meshTexts;
	
	/// <summary>
	/// These arrays sit outside meshTexts. Because they are static field initializers, they exist
	/// as soon as the class is first touched, before Init runs. They follow the same Japanese,
	/// English, Thai order, so indexing one with LANG picks the current language. Here the English
	/// and Thai slots hold identical text.
	/// </summary>
	public static string[] uiscreengacha_point = new string[] { "所有ギルドポイント：", "guild points:", "guild points:" };
	/// <summary>
	/// Only the Japanese slot has a counter word. The English and Thai slots are empty strings, so
	/// appending the selected entry after a number adds nothing in those languages.
	/// uiscreengacha_ko below holds the same three values.
	/// </summary>
	public static string[] uiscreengacha_mai = new string[] { "枚", "", "" };
	public static string[] uiscreengacha_ko = new string[] { "枚", "", "" };
	
	/// <summary>
	/// The time unit suffixes carry a trailing space in English and Thai but none in Japanese.
	/// Concatenating value-unit pairs therefore separates them only where that language needs it.
	/// With LANG = ENG, "2" + unit_hour[LANG] + "30" + unit_min[LANG] yields "2h 30m ", trailing
	/// space included. With LANG = JPN the same pieces join with no spaces at all.
	/// </summary>
	public static string[] unit_sec = new string[] { "秒", "s ", "s " };
	public static string[] unit_min = new string[] { "分", "m ", "m " };
	public static string[] unit_hour = new string[] { "時間", "h ", "h " };
	/// <summary>
	/// As with the other three units, a single letter is used for English and Thai. Converting a
	/// duration into days, hours, minutes and seconds is not done here; these arrays only supply
	/// the unit text.
	/// </summary>
	public static string[] unit_day = new string[] { "日", "d ", "d " };

	/// <summary>
	/// Must run before getText, because it both fixes LANG and builds meshTexts. Calling it again
	/// discards the old dictionary, builds a fresh one and re-reads the stored language. So a
	/// language set only by assigning LANG, without writing USER_LANGUAGE, is replaced by the
	/// stored value.
	/// </summary>
	public static void Init() {
		// Seeding happens only when the preference key is absent, as on first launch or after
		// preferences are cleared. Once the key exists, the stored value wins over the device
		// language on every later start, even if the device language changes.
		if(!PlayerPrefs.HasKey("USER_LANGUAGE")) {
			// Read from System Language
			switch(Application.systemLanguage) {
			// Only a Japanese system language maps to JPN. A device set to Thai or any other
			// language falls to the default branch and is stored as ENG.
			case SystemLanguage.Japanese:	PlayerPrefs.SetInt("USER_LANGUAGE", LocalStrings.JPN); break;
			// The seeded value is written to PlayerPrefs rather than assigned to LANG here.
			// First-run and later-run paths then both set LANG through the same read just below.
			default:						PlayerPrefs.SetInt("USER_LANGUAGE", LocalStrings.ENG); break;
			}
		}
		// The stored integer is used as-is with no range check, so it must be 0, 1 or 2. A stored
		// 3 would make every getText call throw IndexOutOfRangeException, while LANG_EXT would
		// return an empty string. The JPN fallback only applies if the key is still absent after
		// the seeding step above.
		LANG = PlayerPrefs.GetInt("USER_LANGUAGE", LocalStrings.JPN);
		
		// A new dictionary is built on every call. This keeps a second Init from hitting
		// Dictionary.Add's duplicate-key error on keys the first call already added.
		LocalStrings.meshTexts = new Dictionary<string, string[]>();
		// JPN, ENG, THAI
		meshTexts.Add("AIR", 															new string[] { "空中", "Air", "อากาศ" });
		// Embedded \n characters are hard line breaks, and they fall at different places in each
		// language because each translation is wrapped on its own. Changing one language's
		// wrapping does not affect the others.
		meshTexts.Add("ALL_DESTROYED_CASTLE", 											new string[] { "敵城破壊", "Destroy\nCastle", "ปราสาทถูกทำลายทั้งหมด" });
		// Limits such as the number of pending requests are written into the text of each language
		// rather than passed in through a slot. A change to that rule means editing all three
		// strings.
		meshTexts.Add("ALREADY_HAVE_GUILD_PENDING", 									new string[] { "すでに３つ以上のギルド\nに申請中です。他の申請を取り消して\nから申請してください。", "You currently have 3 or more\npending requests.\nPlease remove a request before applying.", "สามหรือมากกว่าของกิลด์\nที่ค้างอยู่ การยกเลิกโปรแกรมอื่นๆ\nกรุณาสมัครจาก" });
		meshTexts.Add("ALREADY_PART_GUILD", 											new string[] { "すでにこのギルドに参加しています。", "You are already a member of this guild.", "มีส่วนร่วมกับกิลนี้แล้ว" });
		meshTexts.Add("ALREADY_PART_GUILD_LEAVE_GUILD", 								new string[] { "すでに他のギルドに参加しています。\nこのギルドを参加するには、\n現在のギルドを脱退してください。", "You are already in a guild.\nTo join this guild\nPlease leave your current guild.", "เราจะมีส่วนร่วมในกิลด์อื่นๆแล้ว\nในการเข้าร่วมกิลด์นี้\nกรุณาออกจากกิลด์ปัจจุบัน" });
		meshTexts.Add("ALREADY_REINFORCEMENTS", 										new string[] { "すでに援軍がいます。", "You already have reinforcements.", "มีกำลังเสริมอยู่แล้ว" });
		meshTexts.Add("AND_CODE_INPUT", 												new string[] { "&コード入力", "& Code input", "และใส่รหัส" });
		// A short status word. Its English text differs in meaning from DESTROY even where other
		// languages look alike, so the two keys are kept apart.
		meshTexts.Add("ANNIHILATION",													new string[] { "壊滅", "Lost", "ทำลาย" });
		meshTexts.Add("ANYONE_CAN_JOIN", 												new string[] { "誰でも参加可能", "Open", "ทุกคนสามารถเข้าร่วมได้" });
		meshTexts.Add("APPLICATION_STATUS", 											new string[] { "申請状況", "Request Status", "สถานะการสมัคร" });
		meshTexts.Add("APPROVAL_SYSTEM", 												new string[] { "承認制", "Invite", "ระบบการอนุมัติ" });
		meshTexts.Add("ARMORY", 														new string[] { "武器庫", "Armory", "คลังอาวุธ" });
		meshTexts.Add("ASK_ABOUT_WITHDRAW", 											new string[] { "部隊のスタミナが戻りませんが、\n本当に撤退しますか？", "Are you sure you want to retreat?\nStamina will still be taken from Legions.", "Stamina จะไม่ได้คืน\nคุณแน่ใจหรือไม่ว่าต้องการที่จะถอนตัว?" });
		meshTexts.Add("ASK_CONFIRM_ATTACK", 											new string[] { "攻撃をするとシールド状態が\n解除されます。攻撃しますか？", "Your shield will expire if you attack.\nExpire your shield and attack?", "เมื่อการโจมตีโล่จะถูกยกเลิก\nคุณแน่ใจว่าต้องการจะโจมตี?" });
		// {0} is a composite-format slot. getText returns the text with the braces intact, so the
		// caller has to substitute a value before showing it.
		meshTexts.Add("ASK_FOR_BUILD_SOMETHING", 										new string[] { "{0}を構築しますか？", "Do you want to contruct {0}?", "คุณต้องการที่จะสร้าง {0}?" });
		meshTexts.Add("ASK_FOR_BUY_CRYSTAL",	 										new string[] { "クリスタルを購入しますか？", "Go to the shop for crystals?", "ต้องการที่จะซื้อ Crystal?" });
		// ASK_FOR_COMBINE_TROOPS and ASK_FOR_SELL_TROOPS share the same English text but differ in
		// Japanese and Thai. Merging them into one key would lose the non-English distinction.
		meshTexts.Add("ASK_FOR_COMBINE_TROOPS", 										new string[] { "星3以上の部隊が含まれますが\n本当に合成しますか？", "3 star or more Legions are selected.\nDo you want to proceed?", "มีทหารสามดาวหรือมากกว่า\nคุณต้องการที่จะรวม?" });
		meshTexts.Add("ASK_FOR_GIVE_UP", 												new string[] { "本当に諦めますか？", "Do you really want to retreat?", "คุณต้องการจะยอมแพ้?" });
		// A worked use of a slot: String.Format(getText("ASK_FOR_GOLD"), 300) with LANG = ENG
		// yields "Spend 300 gold?". With LANG = JPN the number lands before the Japanese wording
		// instead, because each language places {0} where its grammar needs it.
		meshTexts.Add("ASK_FOR_GOLD", 													new string[] { "{0} ゴールド引き揚げますか？", "Spend {0} gold?", "คุณต้องใช้ทอง {0}?" });
		meshTexts.Add("ASK_FOR_LEAVE_GUILD", 											new string[] { "本当にこのギルドやめますか？", "Do you really want to leave this guild?", "คุณต้องการออกจากกิลด์นี้หรือไม่?" });
		meshTexts.Add("ASK_FOR_REMOVE_GUILD_MEMBER", 									new string[] { "このメンバーにギルドから外しますか？", "Do you really want to remove this member from the guild?", "คุณต้องการลบสมาชิกนี้ออกจากกิลด์หรือไม่?" });
		meshTexts.Add("ASK_FOR_SELL_TROOPS", 											new string[] { "星3以上の部隊が含まれますが\n本当に売却しますか？", "3 star or more Legions are selected.\nDo you want to proceed?", "มีทหารสามดาวหรือมากกว่า\nคุณต้องการที่จะขาย?" });
		// The crystal amount comes in through {0} here. Unlike ASK_FOR_BUILD_NOW further down, the
		// number is not written into the text, so no string edit is needed when the amount
		// changes.
		meshTexts.Add("ASK_FOR_SPEND_CRYSTAL", 											new string[] { "{0} クリスタルを消費してすぐに完成\nさせますか？", "Consume {0} crystals?", "ใช้ {0} คริสตัล\nต้องการทำต่อ?" });
		meshTexts.Add("ASK_INHERIT_DATA_ON_DEVICE",										new string[] { "この端末にデータを引き継ぎますか？\n現在のデータに上書きされますので\nご注意ください。", "The current local data will be erased.\nAre you sure you want to restore\n the old account?", "คุณต้องการสือบทอดข้อมูลบนอุปกรณ์นี้หรือไม่?\nข้อมูลปัจจุบันจะหายไป" });
		meshTexts.Add("ASK_INVITE_GUILD",												new string[] { "ギルドの招待送りますか？", "Send an invitation?", "คุณต้องการส่งคำเชิญของกิลหรือไม่?" });
		// ATK_C and ATK_COLON hold the same English and Thai text but different Japanese. Each
		// screen can keep its own Japanese wording while the other languages are shared.
		meshTexts.Add("ATK_C", 															new string[] { "攻撃：", "ATK:", "โจมตี:" });
		meshTexts.Add("ATK_COLON", 														new string[] { "攻撃力：", "ATK:", "โจมตี:" });
		meshTexts.Add("ATTACK", 														new string[] { "攻撃", "Attack", "โจมตี" });
		meshTexts.Add("ATTAINABLE_CLEAR_REWARD_LIST", 									new string[] { "獲得可能なクリア報酬一覧", "Possible victory rewards", "รายการรางวัลที่สำเร็จ" });
		meshTexts.Add("BARRACK_SPACE_FULL", 											new string[] { "兵舎スペースが足りません\nのでプレゼントボックスに\n入られますが大丈夫ですか？", "You cannot hold anymore troops.\nThe new troops will be placed in the gift box.\nDo you want to proceed?", "ตั้งแต่พื้นที่ค่ายทหารไม่เพียงพอ\nคุณ แต่ถูกป้อน\nกล่องของขวัญขวาทั้งหมดหรือไม่?" });
		meshTexts.Add("BATTLE", 														new string[] { "バトル", "Battle", "ต่อสู้" });
		meshTexts.Add("BATTLE_SEARCH", 													new string[] { "バトルを探す", "Find Battle", "ค้นหา Battle" });
		meshTexts.Add("BRING", 															new string[] { "連れて行く", "Bring", "นำมาซึ่ง" });
		meshTexts.Add("BUILD_FACILITY_REQUIRE_MORE_LEVEL",								new string[] { "この施設を建てるには\n集会場のレベルアップが必要です。", "To build this, first\nyou must level up your Citidel.", "จะสร้างสถานที่นี้\nต้องเพิ่มเลเวลของอาคารประชุม" });
		meshTexts.Add("CANCEL_APPLICATION", 											new string[] { "申請取り消しました。", "Cancel the request.", "ยกเลิกแอพลิเคชัน" });
		meshTexts.Add("CANCEL_PROTECT", 												new string[] { "保護を解除する", "Remove lock", "ยกเลิกการป้องกัน" });
		meshTexts.Add("CAPTURE_INFORMATION", 											new string[] { "攻略情報", "Guides", "จับข้อมูล" });
		meshTexts.Add("CASTLE_DEFENSE", 												new string[] { "城防衛", "Castle", "ป้องกันปราสาท" });
		meshTexts.Add("CATAPULT", 														new string[] { "投石機", "Catapult", "หนังสติ๊ก" });
		meshTexts.Add("CHANGE_DISPLAY_ORDER", 											new string[] { "表示順の変更", "Display order", "เปลี่ยนลำดับแสดงผล" });
		meshTexts.Add("CHARACTER_NAMES_C", 												new string[] { "役名：", "Duty:", "ชื่อตัวละคร:" });
		meshTexts.Add("CLEAR", 															new string[] { "クリア", "Clear", "ล้าง" });
		meshTexts.Add("CLEAR_SELECTED", 												new string[] { "選択をクリア", "Clear", "ล้างที่เลือก" });
		meshTexts.Add("CLOSE", 															new string[] { "閉じる", "Close", "ปิด" });
		meshTexts.Add("CODE_C", 														new string[] { "コード：", "Code:", "รหัส:" });
		// The English text starts with a space and the Japanese does not, so it can follow a count
		// directly. Appending it to "4" gives "4 more to get" in English, while the Japanese joins
		// with no space.
		meshTexts.Add("COLLECT_THEM_PIECES",											new string[] { "個集めよう", " more to get", "รวบรวมพวกเขาชิ้น" });
		// This mission text and STAGE_STAR_COLLECT_MISSION_DESC each take one {0}. The star count
		// goes into this key and the crystal count into the next, each formatted separately.
		meshTexts.Add("STAGE_STAR_COLLECT_MISSION",										new string[] { "ステージスターを{0}個集めよう", "Collect {0} story stage stars.", "Collect {0} story stage stars." });
		meshTexts.Add("STAGE_STAR_COLLECT_MISSION_DESC",								new string[] { "クリスタル{0}個", "Get {0} crystals.", "Get {0} crystals." });
		meshTexts.Add("COMMUNICATION", 													new string[] { "通信", "Send", "การสื่อสาร" });
		meshTexts.Add("CONFIG", 														new string[] { "設定", "Settings", "ตั้งค่า" });
		meshTexts.Add("CONNECT_ERROR", 													new string[] { "接続エラーが発生しました。", "Connection error.", "เชื่อมต่อผิดพลาดเกิดขึ้น" });
		meshTexts.Add("CONNECT_FAILED_MSG", 											new string[] { "接続できませんでした。\n電波がいい所からもう一回試して\n", "Can't connect.\nCheck your connection and\nplease try again.", "ไม่สามารถเชื่อมต่อ\nลองใหม่ในที่สัญญาณดี\nโปรดดู" });
		meshTexts.Add("CONSTRUCTION_DONE_NOTICE", 										new string[] { "施設の工事が完成した時", "Construction completion", "เมื่อสิ่งก่อสร้างเสร็จ" });
		// The trailing space in every language lets a number be appended directly: "Formation " +
		// 2 gives "Formation 2". CORPS_1 further down stores the first formation's full label as
		// one string.
		meshTexts.Add("CORPS", 															new string[] { "軍団 ", "Formation ", "คณะ " });
		meshTexts.Add("COST", 															new string[] { "コスト", "Cost", "ราคา" });
		meshTexts.Add("CREATE_GUILD", 													new string[] { "ギルドを作成", "Create a guild", "สร้าง Guild" });
		meshTexts.Add("CRYSTAL", 														new string[] { "クリスタル", "Crystal", "คริสตัล" });
		// CRYSTAL and CRYSTALS share the Japanese and Thai text and differ only in the English
		// plural. Japanese and Thai do not mark grammatical number, so one text serves both keys
		// in those languages.
		meshTexts.Add("CRYSTALS", 														new string[] { "クリスタル", "Crystals", "คริสตัล" });
		meshTexts.Add("CRYSTAL_ACQUISITION", 											new string[] { "{0}クリスタル獲得", "You got {0} crystals", "{0}การเข้าซื้อกิจการคริสตัล" });
		meshTexts.Add("CUP", 															new string[] { "カップ", "Cup", "ถ้วย" });
		meshTexts.Add("CUP_GUILD_NOT_MATCH", 											new string[] { "このギルドの参加条件のカップ数\nを満たしていません。", "You do not have enough cups\nto join this guild.", "จำนวนถ้วยของเงื่อนไขการเข้าร่วมประชุมของกิลนี้\nไม่ตรง" });
		meshTexts.Add("CURRENT_POINTS_C", 												new string[] { "現在のポイント： ", "Points:", "แต้มปัจจุบัน: " });
		meshTexts.Add("CURRENT_XP_COLON", 												new string[] { "現在のEXP：", "EXP:", "EXP ปัจจุบัน:" });
		// Like HOURS_AGO, MINUTES_AGO, WEEKS_AGO, MONTHS_AGO and YEARS_AGO, this suffix has a
		// leading space in English and Thai only. A count of 3 followed by it reads "3 days" in
		// English, and the Japanese joins to the digit with no separator.
		meshTexts.Add("DAYS_AGO", 														new string[] { "日前", " days", " วันก่อน" });
		// The English text is "OK", the same as YES, so buttons built from either key read alike
		// in English while their Japanese and Thai wording differs.
		meshTexts.Add("DECISION", 														new string[] { "決定", "OK", "ตัดสิน" });
		meshTexts.Add("DEF_C", 															new string[] { "防衛：", "DEF:", "ป้องกัน:" });
		meshTexts.Add("DEFENSE", 														new string[] { "防衛", "Defend", "ป้องกัน" });
		meshTexts.Add("DEFENSE_FACILITY", 												new string[] { "防御施設", "Tower", "สิ่งอำนวยความสะดวกกลาโหม" });
		meshTexts.Add("DESTROY", 														new string[] { "破壊", "Destroy", "ทำลาย" });
		// The text keeps a \n, so the status is drawn on two lines in Japanese and English.
		meshTexts.Add("ALLLIVE", 														new string[] { "全部隊\n生存", "All Legions\nSurvive", "ทำลาย" });
		// LEGIONSURVIVE and LEGIONSSURVIVE differ only in the English plural, "Legion" versus
		// "Legions". The Japanese and Thai texts are identical across the pair because those
		// languages do not mark number here. Each takes one {0}.
		meshTexts.Add("LEGIONSURVIVE", 													new string[] { "{0}部隊全滅", "{0} Legion\nDestroyed", "<={0} Legions\nDestroyed" });
		meshTexts.Add("LEGIONSSURVIVE", 												new string[] { "{0}部隊全滅", "{0} Legions\nDestroyed", "<={0} Legions\nDestroyed" });
		// The outpost keys repeat the singular and plural pattern: DESTROY_OUTPOST and
		// DESTROY_OUTPOSTS differ in English, and the Japanese text is the same for both. Each key
		// takes one {0} placed before the word Outpost.
		meshTexts.Add("DESTROY_OUTPOST", 												new string[] { "前哨基地{0}\n破壊", "Destroy {0}\nOutpost", "Destroy {0}\nOutpost" });
		meshTexts.Add("DEFEND_OUTPOST", 												new string[] { "前哨基地{0}\n防衛", "Defend {0}\nOutpost", "Defend {0}\nOutpost" });
		meshTexts.Add("DESTROY_OUTPOSTS", 												new string[] { "前哨基地{0}\n破壊", "Destroy {0}\nOutposts", "Destroy {0}\nOutpost" });
		meshTexts.Add("DEFEND_OUTPOSTS", 												new string[] { "前哨基地{0}\n防衛", "Defend {0}\nOutposts", "Defend {0}\nOutposts" });
		meshTexts.Add("DETAIL", 														new string[] { "詳細", "Detail", "รายละเอียด" });
		meshTexts.Add("DIFFICULTY_LEVEL_SELECTION", 									new string[] { "難易度選択", "Difficulty", "เลือกระดับความยาก" });
		meshTexts.Add("DISPLAY_SKILL_FX", 												new string[] { "スキル演出表示", "Skill cut scenes", "แสดงสกิลเอฟเฟค" });
		meshTexts.Add("DISPLAY_SKILL_TRICKER", 											new string[] { "スキル発動の時カットインを表示する。", "Display cut scenes for skills.", "ดูเวลาตัดในทักษะของทริกเกอร์" });
		meshTexts.Add("DISPLAY_TROOPS_ICON", 											new string[] { "部隊アイコン表示", "Legion icons", "แสดงไอคอนกองทหาร" });
		meshTexts.Add("DISPLAY_TROOPS_ICON_DURING_BATTLE", 								new string[] { "バトル中に部隊アイコン表示を表示する。", "Display troops icon during battle.", "ดูไอคอนแสดงทหารในช่วงสงคราม" });
		meshTexts.Add("DO_NOT_USE", 													new string[] { "今は使わない", "Use later", "อย่าใช้ในขณะนี้" });
		// This key takes two arguments, {0} then {1}, in the same order in Japanese and English.
		// The Thai text has no slots. String.Format ignores arguments a format string does not
		// reference, so formatting the Thai text with two arguments returns it unchanged.
		meshTexts.Add("DO_YOU_WANT_TO_SUMMON", 											new string[] { "{0}{1}で召喚しますか？", " use {0} {1} to summon legions", "คุณแน่ใจหรือว่าคุณต้องการที่จะเรียก" });
		meshTexts.Add("DOWNLOAD_COMPLETED", 											new string[] { "データダウンロードが完了しました。", "Download completed.", "ดาวน์โหลดข้อมูลเสร็จสิ้น" });
		// Unlike the *_AGO entries, this text is used on its own and carries no leading space.
		meshTexts.Add("EARLIER", 														new string[] { "先ほど", "Just now", "ก่อน" });
		meshTexts.Add("EARN_XP_C", 														new string[] { "獲得EXP：", "+EXP:", "ได้ EXP:" });
		meshTexts.Add("ELDER",		 													new string[] { "長老", "Elder", "ผู้สูงอายุ" });
		meshTexts.Add("EMAIL", 															new string[] { "メール", "Email", "Email" });
		meshTexts.Add("ENEMY_CHIEFTAIN_SUBDUE", 										new string[] { "敵首領討伐", "Destroy\nBoss", "ศัตรูปราบประมุข" });
		meshTexts.Add("ENEMY_FORCES_WIPED_OUT", 										new string[] { "敵部隊全滅", "Destroy\nAll Enemies", "กองกำลังศัตรูถูกทำลายล้าง" });
		meshTexts.Add("ENTER_COMMENT", 													new string[] { "コメントを入力してください。", "Please enter a comment.", "กรุณากรอกความคิดเห็น" });
		meshTexts.Add("ENTER_HERE", 													new string[] { "をここに入力してください。", "would like to recover.", "โปรดป้อนที่นี่" });
		meshTexts.Add("ENTER_ID_CODE", 													new string[] { "IDとコードを入力してください。", "Please enter the ID and code.", "กรุณากรอก ID และรหัส" });
		meshTexts.Add("ENTER_INVITE_CODE", 												new string[] { "招待コード入力済み", "Enter an invite code", "รหัสเชิญเข้ามา" });
		meshTexts.Add("ETC", 															new string[] { "その他", "other", "อื่นๆ" });
		meshTexts.Add("EURESHIA", 														new string[] { "エウレシア", "Eureshia", "Eureshia" });
		meshTexts.Add("EVENT", 															new string[] { "イベント", "Event", "กิจกรรม" });
		meshTexts.Add("EVENT_BEING_HELD", 												new string[] { "開催中のベント", "Open events", "เหตุการณ์ถูกจัดขึ้น" });
		meshTexts.Add("EVENT_INFO_NOTICE", 												new string[] { "イベント情報がある時", "Event information", "เมื่อมีข้อมูลกิจกรรม" });
		meshTexts.Add("EVENT_NOTICE", 													new string[] { "イベント通知", "Event Notification", "แจ้งเตือนกิจกรรม" });
		meshTexts.Add("EVOLUTION", 														new string[] { "進化", "Evolution", "วิวัฒนาการ" });
		meshTexts.Add("EXPIRATION_DATE", 												new string[] { "有効期限", "Expiration", "วันหมดอายุ" });
		meshTexts.Add("FACILITY_COM_NOTICE", 											new string[] { "施設完成通知", "Contruction completion", "สิ่งอำนวยความสะดวกการแจ้งเตือนแล้วเสร็จ" });
		meshTexts.Add("FORT_ATTACHED_SHIELD", 											new string[] { "この砦にシールドがついています。", "Shield is enabled.", "ป้อมนี้ติดโล่แล้ว" });
		meshTexts.Add("FORT_DEFENSE", 													new string[] { "城砦防衛", "Castle defense", "ป้องกันฟอร์ต" });
		meshTexts.Add("FREE_CRYSTAL", 													new string[] { "無料配布されたクリスタルの数", "Free crystals", "จำนวนคริสตัลฟรี" });
		meshTexts.Add("FREE_GACHA", 													new string[] { "ポイントを使ってまわせる\n無料のガチャです！\nレアモンスターをゲットしよう！", "Mawaseru using the point\nFree Gacha!\nTrying to get the rare monster!", "Mawaseru ใช้แต้ม\nGacha ฟรี!\nพยายามที่จะได้รับมอนสเตอร์ที่หายาก!" });
		meshTexts.Add("FRIEND", 														new string[] { "フレンド", "Friend", "เพื่อน" });
		meshTexts.Add("FRIEND_REQUEST", 												new string[] { "フレンド申請", "Friend Request", "ขอเป็นเพื่อน" });
		meshTexts.Add("FRIEND_SEARCH", 													new string[] { "フレンド検索", "Friend Search", "ค้นหาเพื่อน" });
		meshTexts.Add("FRIENDS_LIST", 													new string[] { "フレンド一覧", "Friends List", "รายชื่อเพื่อน" });
		meshTexts.Add("FRIENDS_SELECT", 												new string[] { "フレンド選択", "Friends Select", "เลือกเพื่อน" });
		meshTexts.Add("FULL", 															new string[] { "いっぱい", "Full", "เต็ม" });
		// The English and Thai slots hold the same word. Entries whose non-Japanese slots match
		// still need all three elements, because getText indexes by position.
		meshTexts.Add("GACHA", 															new string[] { "ガチャる", "Summon", "Summon" });
		meshTexts.Add("GAME_SETTINGS", 													new string[] { "ゲーム設定", "Settings", "ตั้งค่าเกม" });
		meshTexts.Add("GET_THE_ORDER", 													new string[] { "入手順", "Entry", "ได้รับการสั่งซื้อ" });
		meshTexts.Add("GO_WITHOUT_FRIEND", 												new string[] { "助け人なしでいく", "Go without friend", "ไปโดยปราศจากความช่วยเหลือ" });
		meshTexts.Add("GOKEI",															new string[] { "GOKEI:", "Total:", "Total:" });
		meshTexts.Add("GOLD_COLON", 													new string[] { "ゴールド：", "Gold:", "ทอง:" });
		// The percent sign follows the slot, so formatting with 20 gives "EXP 20% up!" in English.
		// Only the number should be passed in, not a preformatted percentage.
		meshTexts.Add("GOT_EXP_UP", 													new string[] { "EXPが {0} ％アップ！", "EXP {0}% up!", "ได้รับ XP {0}%" });
		meshTexts.Add("GROUND", 														new string[] { "地上", "Ground", "พื้นดิน" });
		meshTexts.Add("GUILD", 															new string[] { "ギルド", "Guild", "สมาคม" });
		meshTexts.Add("GUILD_CAPACITY_OVER", 											new string[] { "このギルドは定員オーバーです。", "This guild is full.", "กิลนี้เกินความจุ" });
		meshTexts.Add("GUILD_GACHA", 													new string[] { "ギルドガチャ", "Guild Gacha", "Guild Gacha" });
		meshTexts.Add("GUILD_PARTICIPATE", 												new string[] { "ギルド参加", "Join", "การมีส่วนร่วมกิลด์" });
		meshTexts.Add("GUILD_POINT_MISS", 												new string[] { "ギルドポイントが不足しています。ギルドに参加してギルドポイントを貯めてください。", "You don't have enough guild points. Get your guild points by sending and recieving reinforcements.", "Guild point จะหายไป กรุณาสะสมคะแนนสมาคมของคุณโดยเข้าร่วมในสมาคม" });
		meshTexts.Add("GUILD_REMOVED", 													new string[] { "ギルド引退しました。", "You left the guild.", "Guild ถูกลบ" });
		meshTexts.Add("HELP", 															new string[] { "ヘルプ", "Help", "ช่วยเหลือ" });
		// Lowercase keys such as this one work like any other, but lookups must use the exact
		// spelling and case shown here.
		meshTexts.Add("homemain_battlestart", 											new string[] { "バトル開始", "Battle Start", "Battle" });
		meshTexts.Add("homemain_rewards", 												new string[] { "勝利報酬", "Victory Loot", "Victory Loot" });
		meshTexts.Add("homemain_shots", 												new string[] { "残弾数", "Shots", "Shots" });
		meshTexts.Add("HOURS_AGO", 														new string[] { "時間前", " hours ago", " ชม.ก่อน" });
		meshTexts.Add("INCREASE_LEVEL_FACILITY_REQUIRE_MORE_LEVEL",						new string[] { "この施設のレベルを上げるには\n集会場のレベルアップが必要です。", "To level up this building\nyou must level up the citadel.", "เพื่อเพิ่มเลเวลของสถานที่นี้\nต้องเพิ่มเลเวลของอาคารประชุม" });
		meshTexts.Add("BUILD_MORE_LEVEL_UP_CIT", 										new string[] { "この施設を増やすために、\n集会場のレベルアップが必要です。", "To build more of these you must \nlevel up your Citadel.", "To build more of these you must level up your Citadel." });
		meshTexts.Add("BUILD_FACILITY_NOT_YET", 										new string[] { "この施設を立てるのに、\n集会場のレベルアップが必要です。", "To build this you must \nlevel up your Citadel.", "To build more of these you must level up your Citadel." });
		// The English slot is a single space, so appending it after a count adds a gap without a
		// word. Japanese and Thai add a counter word instead.
		meshTexts.Add("INDIVIDUAL", 													new string[] { "個", " ", "คน" });
		meshTexts.Add("INHERIT_DATA_DONE", 												new string[] { "データ引き継ぎが完了しました。\n必ず一度アプリを再起動してから\nプレーしてください。", "Data transfer completed\nPlease restart the game\n", "การสืบทอดข้อมูลเสร็จแล้ว\nกรุณเปิดเกมใหม่\nเพื่อเล่น" });
		meshTexts.Add("INPUT_CODE", 													new string[] { "引継コード入力", "Transfer code entry", "ใส่รหัส" });
		meshTexts.Add("INPUT_INVITE_CODE", 												new string[] { "招待コード入力", "Invite code entry", "ใส่รหัสคำเชิญ" });
		meshTexts.Add("INVITE_FRIENDS", 												new string[] { "友達招待", "Invite Friends", "เชิญเพื่อน" });
		meshTexts.Add("INVITE_GUILD_SENT", 												new string[] { "メンバーにギルドの招待を送りました。", "Invitation to guild was sent.", "เราได้ส่งคำเชิญของสมาชิกกิลด์" });
		// The reward amounts and milestone positions are literal text in every language, not
		// slots. A change in the invitation reward rule needs all three strings edited by hand.
		meshTexts.Add("INVITE_MAIL_MSG",												new string[] { "友達が入力すると、クリスタルがもらえる！\n1人招待でクリスタル×5個GET!10人目はなんとクリスタル×25個!!\n（11人目以降は5個、20人目は25個、以降繰り返し)\n\n※招待特典付与はAndroidユーザーの招待者と被招待者の方限定です。\n", "Crystals will be recieved after code is entered!\n5 crystals for each invitation! 25 crystals for the 10th person entered!!\n(11 person and later five crystals. 20 glance is repeated 25", "Crystals will be recieved after code is entered!\n5 crystals for each invitation! 25 crystals for the 10th person entered!!\n(11 person and later five crystals. 20 glance is repeated 25" });
		meshTexts.Add("INVITE_MAIL_SUBJECT", 											new string[] { "Legend of Warへ招待します", "Invitation to Legend of War", "คุณจะได้รับเชิญเข้าสู่ Legend of War" });
		meshTexts.Add("INVITE_NUM", 													new string[] { "招待完了人数", "Invitations entered", "จำนวนการเสร็จสิ้นตามคำเชิญของผู้คน" });
		meshTexts.Add("INVITE_REWARD_MSG", 												new string[] { "友達が入力すると、クリスタルがもらえる！", "You and tyour friend will get crystals for entering this code!", "You and tyour friend will get crystals for entering this code!" });
		meshTexts.Add("INVITE_REWARD_MSG2", 											new string[] { "1人招待でクリスタル×5GET。10人目以降はクリスタル×25GET！", "5 crystals per invitaion. 25 crystals for the 10th person!", "คริสตัล× 5GET ในหนึ่งคำเชิญ 10 คนและต่อมาคริสตัล× 25GET!" });
		meshTexts.Add("LAST_WEEK", 														new string[] { "先週", "Last Week", "สัปดาห์ที่แล้ว" });
		meshTexts.Add("LEADER", 														new string[] { "リーダー", "Leader", "ผู้นำ" });
		meshTexts.Add("LEVEL_MEETINGHOUSE_NOT_ENOUGH",									new string[] { "集会場のレベルが足りません。\n集会場をアップグレードしてください。", "Citadel Level is too low.\nPlease Upgrade the Citadel.", "เลเวลของอาคารประชุมไม่เพียงพอ\nกรุณาอัพเกรดอาคารประชุม" });
		meshTexts.Add("MATERIAL_LIST", 													new string[] { "素材一覧", "Rune list", "รายการวัสดุ" });
		meshTexts.Add("MATERIAL_UNIT", 													new string[] { "素材ユニット", "Fuse legions", "หน่วยวัสดุ" });
		meshTexts.Add("MAX_ARCHITECTURE", 												new string[] { "建築可能数", "Max structures", "จำนวนที่เป็นไปสถาปัตยกรรมศาสตร์" });
		meshTexts.Add("MAX_LEVEL", 														new string[] { "最大レベル", "Max Level", "Level สูงสุด" });
		meshTexts.Add("MEMBER", 														new string[] { "メンバー", "Member", "สมาชิก" });
		meshTexts.Add("MEMBERS_C", 														new string[] { "メンバー数：", "Members:", "จำนวนสมาชิก:" });
		meshTexts.Add("MENU", 															new string[] { "メニュー", "Menu", "เมนู" });
		meshTexts.Add("MINUTES_AGO", 													new string[] { "分前", " minutes ago", " นาทีก่อน" });
		meshTexts.Add("MODEL_CHANGE", 													new string[] { "機種変更", "Data Transfer", "เปลี่ยนรูปแบบ" });
		meshTexts.Add("MONTHS_AGO", 													new string[] { "月間前", " months ago", " เดือนก่อน" });
		meshTexts.Add("MULTIPLAYER", 													new string[] { "マルチプレイ", "Multiplayer", "ผู้เล่นหลายคน" });
		meshTexts.Add("NATIONAL_POWER", 												new string[] { "国力", "Village", "พลังแห่งชาติ" });
		meshTexts.Add("NEED_GOLD_C", 													new string[] { "消費ゴールド：", "Gold:", "ทองที่ใช้:" });
		meshTexts.Add("NO_ANNOUNCE", 													new string[] { "お知らせがありません。", "No news at this time.", "ไม่มีประกาศ" });
		meshTexts.Add("NO_FRIEND_MSG", 													new string[] { "選択できるキャラがありません。", "No selectable characters.", "มีตัวละครที่ไม่มีที่สามารถเลือกได้" });
		meshTexts.Add("NO_GUILD", 														new string[] { "現在ギルドに申請していません。", "No guild requests.", "มันใช้ไม่ได้กับกิลด์ในขณะนี้" });
		// NONE and NONE2 share the English and Thai text and differ only in Japanese. Each key
		// keeps its own Japanese wording while the other languages are shared.
		meshTexts.Add("NONE", 															new string[] { "なし", "None", "ไม่มี" });
		meshTexts.Add("NONE2", 															new string[] { "無し", "None", "ไม่มี" });
		meshTexts.Add("NORMAL_AREA", 													new string[] { "通常エリア", "Normal Area", "พื้นที่ทั่วไป" });
		meshTexts.Add("NOT_BRING", 														new string[] { "連れて行かない", "Leave", "ได้ไปใช้เวลาในการ" });
		meshTexts.Add("NOT_ENOUGH_CRAFTMAN", 											new string[] { "職人が足りません。", "Not enough builders.", "ช่างไม่พอ" });
		meshTexts.Add("NOT_ENOUGH_CRYSTAL", 											new string[] { "クリスタルが足りません。", "Not enough crystals.", "คริสตัลไม่พอ" });
		// This key and the next two all ask about going to the store when crystals run short. They
		// share one English text but differ in Japanese line breaks and wording, so they cannot be
		// merged without changing some screen's Japanese.
		meshTexts.Add("NOT_ENOUGH_CRYSTAL_ASK_TO_SHOP",									new string[] { "クリスタルが足りません。ショップへ\n移動しますか？", "Not enough crystals.\nDo you want to go to the \nstore?", "คริสตัลไม่พอ\nต้องการซื้อหรือไม่?" });
		meshTexts.Add("NOT_ENOUGH_CRYSTAL_ASK_TO_SHOP2", 								new string[] { "Crystalが足りません。\nストアにて、Crystalを\n購入しますか？", "Not enough crystals.\nDo you want to go to the \nstore?", "คริสตัลไม่พอ\nต้องการซื้อหรือไม่?" });
		meshTexts.Add("NOT_ENOUGH_CRYSTAL_GO_SHOP", 										new string[] { "クリスタルが足りません。ショップに移動しますか？", "Not enough crystals.\nDo you want to go to the \nstore?", "คริสตัลไม่พอ ต้องการซื้อหรือไม่?" });
		meshTexts.Add("NOT_ENOUGH_GOLD", 												new string[] { "ゴールドが足りない、", "Not enough gold", "ทองไม่พอ" });
		// There are two slots: {0} follows "Need" and {1} follows "Have". String.Format with 500
		// and 120 gives "Not enough gold\nNeed: 500 \nHave: 120" in English, keeping the space
		// before the break. Swapping the argument order swaps the two labels' numbers.
		meshTexts.Add("NOT_ENOUGH_GOLD_NEED_GOT", 										new string[] { "ゴールドが足りません。\n必要ゴールド： {0} \n所有ゴールド： {1}", "Not enough gold\nNeed: {0} \nHave: {1}", "ทองไม่พอ\nต้องการ: {0} \nมี: {1}" });
		meshTexts.Add("NOT_ENOUGH_GOLD_TO_CREATE_GUILD", 								new string[] { "ギルドを作成するためのゴールド\nが足りません。", "Not enough gold\nto create a guild", "ทองไม่พอ\nที่จะสร้างกิลด์" });
		meshTexts.Add("NOT_ENOUGH_GUILD_POINT", 										new string[] { "ギルドポイントが足りません。\nギルドに活用して、ポイント\nを貯めてください！", "Not enough guild points.\nSend and recieve reinforcements\n to get more points!", "Guild point ไม่พอ\nLeverage ใน Guild\nกรุณาสะสมคะแนน!" });
		meshTexts.Add("NOT_ENOUGH_ORE", 												new string[] { "鉱石が足りない、", "Not enough ore.", "แร่ไม่พอ" });
		meshTexts.Add("NOT_ENOUGH_STAMINA", 											new string[] { "部隊の最大スタミナが足りません。\n砦にて、食糧庫を強化してください。", "Not enough stamina\nto play this event.\nLevel up your Grainery to increase legion stamina.", "Not enough stamina\nto play this event.\nLevel up your Grainery to increase legion stamina." });
		meshTexts.Add("NOTICE_SETTINGS", 												new string[] { "通知設定", "Notification settings", "ตั้งค่าแจ้งเตือน" });
		meshTexts.Add("NOTIFICATION", 													new string[] { "お知らせ", "Announcements", "แจ้ง" });
		meshTexts.Add("NUMBER_CRYSTAL_PURCHASED", 										new string[] { "購入したクリスタルの数", "Purchased crystals", "จำนวนคริสตัลที่ซื้อ" });
		// The English text stops mid-sentence. ENTER_HERE's English text, "would like to
		// recover.", completes it when this string comes first. The Japanese text splits the same
		// idea at a different point.
		meshTexts.Add("OLD_CODE_ID", 													new string[] { "古い端末で発行したコードとID", "Please enter the Code and user ID for the account you", "รหัสและบัตรประจำตัวเก่า" });
		meshTexts.Add("OPTION", 														new string[] { "オプション", "Settings", "ตัวเลือก" });
		meshTexts.Add("ORE_COLON", 														new string[] { "鉱石：", "Ore:", "แร่:" });
		meshTexts.Add("ORGANIZATION", 													new string[] { "編成", "Formations", "องค์กร" });
		meshTexts.Add("ORGANIZE_SELECTION", 											new string[] { "編成選択", "Selection", "จัดระเบียบตัวเลือก" });
		meshTexts.Add("ORIGINAL_ID_C", 													new string[] { "元のID：", "Old ID:", "ID เดิม:" });
		meshTexts.Add("OUTPOST",		 												new string[] { "前哨基地", "Outpost", "ด่านหน้า" });
		meshTexts.Add("PAUSE", 															new string[] { "一時停止", "Pause", "หยุด" });
		meshTexts.Add("PERSON", 														new string[] { "個人", "Player", "บุคคล" });
		meshTexts.Add("PLEASE_JOIN_GUILD", 												new string[] { "ギルドに参加してください！", "Please Join a guild!", "กรุณาเข้าร่วมกิลด์!" });
		meshTexts.Add("POINT", 															new string[] { "ポイント", "point", "คะแนน" });
		meshTexts.Add("PRODUCTION", 													new string[] { "生産", "Rate", "การผลิต" });
		meshTexts.Add("PROTECT", 														new string[] { "保護する", "Lock", "ป้องกัน" });
		meshTexts.Add("PUT_TROOPS_ON_PARTY", 											new string[] { "パーティーに部隊入れてください。", "Please put legions in the formation.", "กรุณาใส่ทหารในกลุ่ม" });
		meshTexts.Add("RAID", 															new string[] { "襲撃", "Raid", "Raid" });
		meshTexts.Add("STARTWAR", 														new string[] { "ギルド戦", "Guild War", "Guild War" });
		meshTexts.Add("RANDOM_SELECTION", 												new string[] { "おまかせ選択", "Auto select", "สุ่มเลือก" });
		meshTexts.Add("RANK", 															new string[] { "ランク", "Rank", "ยศ" });
		meshTexts.Add("RARE_GACHA", 													new string[] { "レアガチャ", "Rare Tepmle", "Rare Gacha" });
		meshTexts.Add("RARE_GACHA_MSG", 												new string[] { "☆３以上のレアモンスターを\n必ずゲットできるすごいガチャ！", "3 star or more rare legions.\nGet a strong legion from this temple!", "3 or more star rare Monster\nAmazing Gacha always can get!" });
		meshTexts.Add("READY_TO_REINFORCEMENTS", 										new string[] { "次の援軍要請が可能になるまで ", "next available request ", "พร้อมที่จะขอกำลังเสริม " });
		// The English text ends with a colon, so it reads as a label placed before a value. The
		// Japanese text is a single suffix word, so the surrounding layout must suit both orders.
		meshTexts.Add("REAR", 															new string[] { "後", "ends:", "ต่อมา" });
		meshTexts.Add("RECEIVE_GIFT", 													new string[] { "プレゼント受け取りました。\n", "Gifts were recieved.\n", "เราได้รับของขวัญ\n" });
		meshTexts.Add("REINFORCED_REQUEST", 											new string[] { "援軍要求", "Reinforcements", "ร้องขอกำลังเสริม" });
		meshTexts.Add("REINFORCED_REQUEST2", 											new string[] { "援軍要求", "Request", "ร้องขอกำลังเสริม" });
		meshTexts.Add("REINFORCED_SYNTHETIC", 											new string[] { "強化合成", "Fuse", "สังเคราะห์เสริม" });
		meshTexts.Add("REINFORCEMENTS_FROM", 											new string[] { "からの援軍", "Sent you a legion", "เสริมจาก" });
		meshTexts.Add("REINFORCEMENTS_GUILD", 											new string[] { "ギルドの援軍", "Guild reinforcements", "กิลเสริม" });
		meshTexts.Add("RELOAD", 														new string[] { "リロード", "Reload", "Reload" });
		meshTexts.Add("REQUIRED_GOLD_C", 												new string[] { "必要なゴールド：", "Gold:", "ทองที่ใช้:" });
		meshTexts.Add("REQUIRED_XP_COLON", 												new string[] { "必要なEXP：", "EXP:", "EXP จำเป็นต้องใช้:" });
		meshTexts.Add("REQUIRES_MORE_LEVEL_MEETING_PLACE", 								new string[] { "この施設を建てるには集会場のレベルアップが必要です。", "Level up the Citadel tbefore starting this construction.", "สถานที่นี้จะสร้างต้องมีระดับขึ้นของสถานที่ประชุม" });
		meshTexts.Add("RESTRICT_C", 													new string[] { "制限：", "Req:", "ข้อจำกัด :" });
		meshTexts.Add("RESUME", 														new string[] { "再開", "Resume", "ทำต่อ" });
		meshTexts.Add("RIGHTS_EXPRESSION", 												new string[] { "権利表記", "Copyright", "สิทธิมนุษยชน" });
		meshTexts.Add("RUNE_NEED_TO_EVO", 												new string[] { "進化に必要なルーン", "Runes needed", "Rune ที่จำเป็นในการวิวัฒนาการ" });
		meshTexts.Add("SEARCH_GUILD", 													new string[] { "ギルドを検索", "Search guilds", "ค้นหา Guild" });
		meshTexts.Add("SELECT_AREA", 													new string[] { "エリア選択", "Area select", "เลือกพื้นที่" });
		meshTexts.Add("SELECT_MATERIAL", 												new string[] { "素材を選択してください。", "Please select fuse legions.", "กรุณาเลือกวัสดุ" });
		meshTexts.Add("SELECT_STAGE", 													new string[] { "ステージ選択", "Stage select", "เลือกสเตจ" });
		meshTexts.Add("SELECT_TOGETHER", 												new string[] { "まとめて選択", "Multiselect", "เลือกด้วยกัน" });
		meshTexts.Add("SELECT_TROOPS", 													new string[] { "部隊選択", "Legion select", "เลือกกองทหาร" });
		meshTexts.Add("SELL", 															new string[] { "売却", "Sell", "ขาย" });
		meshTexts.Add("SHEET", 															new string[] { "1枚", " voucher", "แผ่น" });
		meshTexts.Add("SHIELD", 														new string[] { "シールド", "Shield", "โล่" });
		meshTexts.Add("SHIELD_ACTIVE", 													new string[] { "現在はシールドが有効です。", "Shield is enabled.", "โล่มีการใช้งานในขณะนี้" });
		meshTexts.Add("SHOP", 															new string[] { "ショップ", "Shop", "ร้านค้า" });
		// The Japanese button texts end with a ▶ arrow while English and Thai do not.
		// TRADE_LAW_DESCRIBED and DISPLAY_FUND_SETTLEMENT_METHOD further down carry the same
		// English text without the arrow in Japanese.
		meshTexts.Add("SHOP_BTN1", 														new string[] { "特定商取引法に基づく表記 ▶", "Terms of service", "โน้ตอยู่บนพื้นฐานของกฎหมายการค้าที่เฉพาะเจาะจง" });
		meshTexts.Add("SHOP_BTN2", 														new string[] { "資金決済法に基づく表示 ▶", "Terms of payment", "จอแสดงผลขึ้นอยู่กับวิธีการตั้งถิ่นฐานของกองทุน" });
		meshTexts.Add("SHOP_BTN3", 														new string[] { "所持クリスタル内訳詳細 ▶", "Crystal balance", "ครอบครองรายละเอียดการสลายคริสตัล" });
		meshTexts.Add("SNS",	 														new string[] { "SNS連携", "SNS", "โซเชี่ยวเน็ตเวิร์ค" });
		meshTexts.Add("SOLD", 															new string[] { "売却完了しました。", "Legions sold.", "ขายเรียบร้อยแล้ว" });
		meshTexts.Add("SOUND_SETTINGS", 												new string[] { "サウンド設定", "Sound settings", "ตั้งค่าเสียง" });
		meshTexts.Add("SPECIAL", 														new string[] { "特別", "Special", "พิเศษ" });
		meshTexts.Add("SPEED", 															new string[] { "速度", "SPD", "ความเร็ว" });
		meshTexts.Add("STAGE_STAR", 													new string[] { "ステージスターを", "Stage stars", "สเตจดาว" });
		meshTexts.Add("STAR_TICKETS", 													new string[] { "星券", "star", "ตั๋ว Star" });
		meshTexts.Add("START_EVO", 														new string[] { "進化開始", "Start evolution", "เริ่มวิวัฒนาการ" });
		meshTexts.Add("START_SYNTHESIS", 												new string[] { "合成開始", "Start fuse", "เริ่มสังเคราะห์" });
		meshTexts.Add("STORAGE", 														new string[] { "貯蔵", "Storage", "เก็บ" });
		meshTexts.Add("STORE", 															new string[] { "ストア", "Store", "ร้านค้า" });
		meshTexts.Add("SUB_LEADER", 													new string[] { "サブリーダー", "Sub leader", "ผู้ช่วยผู้นำ" });
		meshTexts.Add("SUPPORT", 														new string[] { "サポート", "Support", "Support" });
		meshTexts.Add("TAG_C", 															new string[] { "タグ：", "Tag:", "Tag:" });
		meshTexts.Add("TAKE_OVER_DATA", 												new string[] { "データを引き継ぐ", "Change Account", "ใช้เวลามากกว่าข้อมูล" });
		meshTexts.Add("TEKIJO_DESTRUCTION", 											new string[] { "敵城破壊", "Destroy Enemy Castle", "ทำลาย Tekijo" });
		meshTexts.Add("TELRI", 															new string[] { "手入", "Enter", "TELRI" });
		meshTexts.Add("THIS_WEEK", 														new string[] { "今週", "This week", "สัปดาห์นี้" });
		meshTexts.Add("THX_REINFORCEMENTS", 											new string[] { "援軍をお願いします。", "please send reinforcements.", "ขอขอบคุณสำหรับกำลังเสริม" });
		meshTexts.Add("TIMES", 															new string[] { "回", "T", "ครั้ง" });
		meshTexts.Add("TITLE", 															new string[] { "タイトル", "Title", "Title" });
		meshTexts.Add("TO_STORE", 														new string[] { "ストアへ", "To store", "To Store" });
		meshTexts.Add("TOTAL_SELECTED", 												new string[] { "選択数", "Selected", "จำนวนที่เลือก" });
		meshTexts.Add("TOTAL_SELLING_PRICE", 											new string[] { "合計売価", "Total", "ราคาขายรวม" });
		meshTexts.Add("TROOPS", 														new string[] { "部隊", "Legions", "กองกำลัง" });
		meshTexts.Add("TROOPS_DICTIONARY", 												new string[] { "部隊辞典", "Dictionary", "พจนานุกรมทหาร" });
		meshTexts.Add("TROOPS_LEVEL_REACH_UPPER_LIMIT", 								new string[] { "部隊のレベルは上限に達しています。", "Legion reached max level.", "ระดับของทหารได้ถึงขีด จำกัด บน" });
		meshTexts.Add("TROOPS_LIST", 													new string[] { "部隊一覧", "My legions", "รายการกองทหาร" });
		meshTexts.Add("TROOPS_PICTURE_BOOK", 											new string[] { "部隊図鑑", "Dictionary", "กองกำลังทหารของหนังสือภาพ" });
		meshTexts.Add("TYPE_C", 														new string[] { "種類：", "Type:", "Type:" });
		// The uiscreengacha_ entries in the dictionary are reached through getText. The
		// uiscreengacha_ arrays at the top of the class are read directly. Both use the same
		// three-slot order.
		meshTexts.Add("uiscreengacha_10times", 											new string[] { "10回：", "10 T", "10 ที" });
		meshTexts.Add("uiscreengacha_1time", 											new string[] { "1回：", "1 T", "1 ที" });
		// The price counts 25 and 250 are literal text. Changing a price means editing every
		// language's string for that key, not passing a value in.
		meshTexts.Add("uiscreengacha_price25", 											new string[] { "25個", "25", "25" });
		meshTexts.Add("uiscreengacha_price250", 										new string[] { "250個", "250", "250" });
		meshTexts.Add("uiscreengacha_summon1", 											new string[] { "召喚", "Summon 1", "Summon 1" });
		meshTexts.Add("uiscreengacha_summon10", 										new string[] { "10連召喚", "Summon 10", "Summon 10" });
		meshTexts.Add("uiscreengacha_ticket", 											new string[] { "券", "X", "X" });
		meshTexts.Add("uiscreengacha_typeticket", 										new string[] { "指定券", "Type", "Type" });
		meshTexts.Add("UPDATE", 														new string[] { "更新", "Update", "อัพเดต" });
		meshTexts.Add("UPDATE_GUILD", 													new string[] { "ギルドを更新", "Edit guild", "อัพเดทกิลด์" });
		// USE_CRYSTAL_RECOVERY_ALL_TROOPS and USE_CRYSTAL_RECOVERY_TROOPS share the same English
		// text. The Japanese and Thai texts differ, and the second one also mentions facilities.
		meshTexts.Add("USE_CRYSTAL_RECOVERY_ALL_TROOPS", 								new string[] { "クリスタルを使って、すべての部隊と\n制限時間を復活させますか？", "Continue the battle and revive your \ntroops using crystals?", "ใช้คริสตัล คุณจะฟื้นทั้งหมดของทหารและ\nขีดจำกัดเวลาหรือไม่?" });
		meshTexts.Add("USE_CRYSTAL_RECOVERY_TROOPS", 									new string[] { "クリスタルをつかって、すべての部隊と施設\nを回復し、制限時間を復活させますか？", "Continue the battle and revive your \ntroops using crystals?", "โดยใช้คริสตัล การกู้คืนทั้งหมดของทหารและสิ่งอำนวยความสะดวก\nคุณจะฟื้นขึ้นมาเวลาที่กำหนด?" });
		meshTexts.Add("USER_AGREEMENT", 												new string[] { "利用契約", "Usage agreement", "ข้อตกลงผู้ใช้" });
		meshTexts.Add("VICTORY", 														new string[] { "勝利", "Win", "ชัยชนะ" });
		meshTexts.Add("WARTIME_CAREER", 												new string[] { "戦歴", "Logs", "อาชีพสงคราม" });
		meshTexts.Add("WEEKS_AGO", 														new string[] { "週間前", " weeks ago", " สัปดาห์ก่อน" });
		meshTexts.Add("WITHDRAWAL", 													new string[] { "脱退", "Leave guild", "Leave guild" });
		meshTexts.Add("YEARS_AGO", 														new string[] { "年前", " years ago", " ปีก่อน" });
		// All three slots hold the same text, so the currency unit does not change with LANG.
		meshTexts.Add("YEN", 															new string[] { "円", "円", "円" });
		meshTexts.Add("YOUR_CRYSTAL_C", 												new string[] { "所持クリスタル：", "You have:", "คริสตัลครอบครอง:" });
		meshTexts.Add("YOUR_ID_C", 														new string[] { "あなたのID：", "Your ID:", "ID ของคุณ:" });
		meshTexts.Add("YOUR_INVITE_CODE", 												new string[] { "あなたの招待コード", "Your invite code", "รหัสคำเชิญของคุณ" });
		meshTexts.Add("TRADE_LAW_DESCRIBED", 											new string[] { "特定商取引法記載", "Terms of service", "กฎหมายการค้าเฉพาะอธิบาย" });
		meshTexts.Add("DISPLAY_FUND_SETTLEMENT_METHOD", 								new string[] { "資金決済法に基づく表示", "Terms of payment", "จอแสดงผลขึ้นอยู่กับวิธีการตั้งถิ่นฐานของกองทุน" });
		// The crystal amount is written into each language's text rather than passed in, so a
		// change to the award means editing all three strings.
		meshTexts.Add("WON_1_CRYSTAL", 													new string[] { "５クリスタル獲得！", "You got 5 crystals!", "ได้รับรางวัล 5 คริสตัล!" });
		meshTexts.Add("NO", 															new string[] { "いいえ", "No", "ไม่" });
		// The English text reads "OK" rather than a literal yes, while NO keeps "No".
		meshTexts.Add("YES", 															new string[] { "はい", "OK", "ใช่" });
		meshTexts.Add("ASK_FOR_CONSTRUCTION", 											new string[] { "素材は半分しかもどりませんが、\n本当に工事をキャンセルしますか？", "If you cancel only half of your\nresources will be returned.\nAre you sure?", "วัสดุไม่ใช้เวลาเพียงครึ่งหนึ่ง\nคุณแน่ใจหรือไม่ว่าคุณต้องการยกเลิกการทำงานก่อสร้าง?" });
		// The amount 100 is fixed inside the Japanese and Thai text, and the English text names no
		// amount. Unlike ASK_FOR_SPEND_CRYSTAL, nothing is substituted here, so a change in the
		// cost means editing two strings.
		meshTexts.Add("ASK_FOR_BUILD_NOW", 												new string[] { "100クリスタルですぐに完成しますか？", "Complete now using crystals?", "ทันทีหรือมันจะแล้วเสร็จใน 100 Crystal หรือไม่?" });
		meshTexts.Add("DESCRIPTION_C", 													new string[] { "説明：", "Desc:", "รายละเอียด:" });
		meshTexts.Add("UPGRADE", 														new string[] { "強化", "Upgrade", "อัพเกรด" });
		meshTexts.Add("BUILD_TIME_C", 													new string[] { "構築時間：", "Time:", "สร้างเวลา:" });
		meshTexts.Add("ASK_BUY_IN_CRYSTAL", 											new string[] { "クリスタルで購入しますか？", "Do you want to purchase with crystals?", "ต้องการที่ใช้ Crystal จะซื้อหรือไม่?" });
		meshTexts.Add("LEAGUE_HAS_CHANGED", 											new string[] { "リーグが変更になりました。", "Your league has changed.", "ลีกมีการเปลี่ยนแปลง" });
		meshTexts.Add("ATK_GOAL_C", 													new string[] { "攻撃目標：", "Target:", "เป้าโจมตี:" });
		meshTexts.Add("MAX_LV_C", 														new string[] { "最大Lv：", "Max Lv:", "เลเวลสูงสุด:" });
		meshTexts.Add("SKILL_C", 														new string[] { "スキル：", "Skill:", "สกิล:" });
		meshTexts.Add("SKILL_LV_C", 													new string[] { "スキルLv：", "Skill Lv:", "สกิลเลเวล:" });
		meshTexts.Add("SKILL_POW_C", 													new string[] { "スキルパワー：", "Skill Pwr:", "พลังสกิล:" });
		// The English label starts in lowercase, unlike most label entries. Text is returned
		// exactly as stored, with no capitalization applied by this class.
		meshTexts.Add("CONSUME_POINT_C", 												new string[] { "消費ポイント：", "points:", "ปริมาณการใช้:" });
		meshTexts.Add("DEF_COLON", 														new string[] { "防御力：", "DEF:", "ป้องกัน:" });
		meshTexts.Add("SPEED_C", 														new string[] { "速度：", "SPD:", "ความเร็ว:" });
		meshTexts.Add("ATK_RANGE_C", 													new string[] { "攻撃距離：", "Range:", "ระยะโจมตี:" });
		meshTexts.Add("AMBUSH_C", 														new string[] { "待ち伏せ：", "Ambush:", "ซุ่ม:" });
		meshTexts.Add("FLANK_ATK", 														new string[] { "側面攻撃：", "Flank:", "ปิกโจมตี:" });
		meshTexts.Add("SOLDIER_NUM_C", 													new string[] { "兵士数：", "Units:", "จำนวนทหาร:" });
		meshTexts.Add("BACK", 															new string[] { "戻る", "Back", "กลับ" });
		// RESUME_BUTTON has the same Japanese text as BACK but a different English one. Separate
		// keys let one language differ while another is shared.
		meshTexts.Add("RESUME_BUTTON", 													new string[] { "戻る", "Resume", "กลับ" });
		meshTexts.Add("LEADER_SKILL_C", 												new string[] { "Leaderスキル：", "Leader Skill:", "สกิลผู้นำ:" });
		meshTexts.Add("RELATION", 														new string[] { "関連", "Relation", "ความสัมพันธ์" });
		meshTexts.Add("CANCEL", 														new string[] { "キャンセル", "Cancel", "ยกเลิก" });
		meshTexts.Add("CHOOSE", 														new string[] { "選択する", "Select", "เลือก" });
		meshTexts.Add("GET_INFO", 														new string[] { "情報を見る", "Get info", "รับข้อมูล" });
		meshTexts.Add("POST", 															new string[] { "投稿", "Post", "โพสต์" });
		// Keys may begin with a digit, as here and with 1D_SHIELD. They are plain dictionary
		// strings, not identifiers, so no naming rule limits them.
		meshTexts.Add("30MIN", 															new string[] { "30分", "30 min", "ครึ่งชั่วโมง" });
		meshTexts.Add("COUNTERATTACK",													new string[] { "逆襲", "Revenge", "โต้กลับ" });
		meshTexts.Add("USING_CRYSTAL_TROOPS", 											new string[] { "クリスタルを消費して、部隊の\nスタミナを回復しますか？", "Some legions require a stamina recharge.\nuse crystals to recharge those legions?", "ใช้คริสตัลและทหารทั้งหมด" });
		meshTexts.Add("REQUIRED_CRYSTAL_C", 											new string[] { "消費クリスタル：", "Crystals:", "Crystal ที่ใช้:" });
		meshTexts.Add("TERM_OF_SERVICE", 												new string[] { "利用規約", "Terms of service", "เงื่อนไขการใช้งาน" });
		// TERM_OF_SERVICE and AGREE_TERM_OF_SERVICE share Japanese and English but differ in Thai.
		// Only the Thai screen shows the difference.
		meshTexts.Add("AGREE_TERM_OF_SERVICE", 											new string[] { "利用規約", "Terms of service", "ยอมรับข้อตกลงการใช้งาน" });
		meshTexts.Add("CONFIRM", 														new string[] { "確認", "Confirm", "ยืนยัน" });
		meshTexts.Add("HELD_DURING_EVENT", 												new string[] { "開催中イベント", "Events", "จัดในระหว่างแข่งขัน" });
		meshTexts.Add("EVO_RUNE_LIST", 													new string[] { "進化ルーン一覧", "Rune list", "รายการรูนวิวัฒนาการ" });
		meshTexts.Add("DLG_GACHA_CONFIRM_WITH_TYPE_TITLE", 								new string[] { "１０枚目のタイプ指定してください。", "Select type of 10th legion", "กรุณาพิมพ์กำหนดของวันที่ 10" });
		meshTexts.Add("WITHDRAW", 														new string[] { "撤退する", "Retreat", "ถอนตัว" });
		meshTexts.Add("DISPLAY", 														new string[] { "表示", "Display", "แสดงผล" });
		meshTexts.Add("TROOPS_ICON", 													new string[] { "部隊アイコン", "Legion icon", "ไอคอนทหาร" });
		meshTexts.Add("SKILL_FX", 														new string[] { "スキル演出", "Skill Cut-in", "เอฟเฟคสกิล" });
		meshTexts.Add("GOT_XP", 														new string[] { "獲得経験値", "+EXP", "ค่าประสบการณ์" });
		meshTexts.Add("GOT_GOLD", 														new string[] { "獲得ゴールド", "+Gold", "ได้รับทอง" });
		meshTexts.Add("GOT_ORE", 														new string[] { "獲得鉱石", "+Ore", "ได้รับแร่" });
		meshTexts.Add("MISSION", 														new string[] { "ミッション", "Mission", "ภารกิจ" });
		// FROM_TREASURE_BOX and GIVE_ME form one English sentence, "Get the gift from" then "the
		// gift box!". Any separator between the two pieces has to come from the caller.
		meshTexts.Add("FROM_TREASURE_BOX", 												new string[] { "宝箱から確認して", "Get the gift from", "จากกล่องสมบัติ" });
		meshTexts.Add("GIVE_ME",														new string[] { "ください！", "the gift box!", "โปรด!" });
		meshTexts.Add("JOIN", 															new string[] { "参加", "Join", "เข้าร่วม" });
		meshTexts.Add("NUMBER", 														new string[] { "数", "Num", "จำนวน" });
		meshTexts.Add("SEARCH", 														new string[] { "検索", "Search", "ค้นหา" });
		meshTexts.Add("RECOMMENDED", 													new string[] { "おすすめ", "Suggest", "แนะนำ" });
		meshTexts.Add("GUILD_NAME_C", 													new string[] { "ギルド名：", "Guild name:", "ชื่อกิล" });
		meshTexts.Add("CREATE", 														new string[] { "作成", "Create", "สร้าง" });
		meshTexts.Add("GUILD_TYPE_C", 													new string[] { "ギルドタイプ：", "Guild Type:", "ประเภทกิล:" });
		meshTexts.Add("INVITE", 														new string[] { "招待", "Invite", "คำเชิญ" });
		meshTexts.Add("SYMBOL_C", 														new string[] { "シンボル：", "Symbol:", "สัญลักษณ์:" });
		meshTexts.Add("GUILD_CREATED", 													new string[] { "ギルド作成", "Guild created", "สร้างกิล" });
		meshTexts.Add("CUP_LIMIT_C", 													new string[] { "カップ制限：", "Required cups:", "ถ้วยจำกัด:" });
		meshTexts.Add("SYMBOL_SELECT", 													new string[] { "シンボル選択", "Symbol select", "เลือกสัญลักษณ์" });
		meshTexts.Add("INTRODUCE", 														new string[] { "はじめに", "Introduce", "เริ่มต้น" });
		meshTexts.Add("GUILD_CHAT", 													new string[] { "ギルドチャット", "Guild Chat", "ห้องสนธนากิล" });
		meshTexts.Add("REWARD", 														new string[] { "報酬", "Reward", "รางวัล" });
		meshTexts.Add("LEADER_BOARD", 													new string[] { "リーダーボード", "Leaderboard", "Leader board" });
		// The parentheses are part of each stored text, so a heading built from LEADER_BOARD plus
		// this key gets them with no extra formatting.
		meshTexts.Add("GENERAL", 														new string[] { "(総合)", "(all-time)", "(ทั่วไป)" });
		meshTexts.Add("WEEKLY", 														new string[] { "(週間)", "(weekly)", "(รายสัปดาห์)" });
		meshTexts.Add("NO_HISTORY", 													new string[] { "履歴がありません。", "Log is empty.", "ไม่มีประวัติ" });
		meshTexts.Add("DEF_WARTIME_CAREER", 											new string[] { "防衛戦歴", "Defense log", "Defense Wartime Career" });
		meshTexts.Add("ATK_WARTIME_CAREER", 											new string[] { "攻撃戦歴", "Attack log", "Attack Wartime Career" });
		meshTexts.Add("INBOX", 															new string[] { "受信箱", "Inbox", "Inbox" });
		// The 3-12 range appears only as display text. Nothing in this class checks a name's
		// length.
		meshTexts.Add("INPUT_NAME_CHAR", 												new string[] { "名前「3-12文字」", "nickname (3-12 characters)", "ใส่ชื่อ 3-12 ตัวอักษร" });
		meshTexts.Add("INPUT_NICKNAME", 												new string[] { "ニックネーム入力", "Input nickname", "ใส่ชื่อเล่น" });
		// NICKNAME_NO_CHANGE and PLEASE_CAREFUL form one sentence in Japanese, which continues
		// across the two keys. In English each key is a complete sentence of its own.
		meshTexts.Add("NICKNAME_NO_CHANGE", 											new string[] { "※一度決めたニックネームは、後で変更できませんので", "*Your nickname can't be changed later.", "*ไม่สามารถเปลี่ยนชื่อเล่นได้" });
		meshTexts.Add("PLEASE_CAREFUL", 												new string[] { "ご注意ください。絵文字など使用できません。", "Spaces not allowed.", "โปรดระวัง" });
		// CRYSTAL_YOU_HAS and IT_BREAK likewise split one Japanese sentence into two keys. In
		// English the second key reads "for paid and free crystals." after the summary title.
		meshTexts.Add("CRYSTAL_YOU_HAS", 												new string[] { "あなたが現在、所持しているクリスタル", "Crystal balance summary", "Crystal ที่คุณมี" });
		meshTexts.Add("IT_BREAK", 														new string[] { "の内訳です。", "for paid and free crystals.", "มันพัง" });
		meshTexts.Add("CONSUME_FREE_CRYSTAL_FIRST", 									new string[] { "✴無料のクリスタルが最初に消費されます。", "*free crystals are used first.", "*จะใช้ Crystal ฟรีก่อน" });
		meshTexts.Add("DO_YOU_WANT_THIS", 												new string[] { "これにしますか？", "Is this OK?", "คุณต้องการจะทำ?" });
		meshTexts.Add("INTERESTING_BATTLE", 											new string[] { "面白い戦いがありました。", "Check out this battle!", "หารต่อสู้ที่น่าสนใจ" });
		// PLAY_BUTTON_GUILD's English text is completed by SHOW_IN_CHAT's English text, "in the
		// guild chat.". The two must be shown in that order to read as one sentence.
		meshTexts.Add("PLAY_BUTTON_GUILD", 												new string[] { "再生ボタンがギルドの", "A link to the replay will be displayed", "Play button is Guild" });
		meshTexts.Add("SHARE", 															new string[] { "シェア", "Share", "แบ่งปัน" });
		meshTexts.Add("REPLAY_SHARE", 													new string[] { "リプレイシェア", "Share replay", "Replay Share" });
		meshTexts.Add("SHOW_IN_CHAT", 													new string[] { "チャットに表示されます。", "in the guild chat.", "มันจะปรากฏในการแชท" });
		meshTexts.Add("RECEIVE_ALL", 													new string[] { "一括で受け取る", "Receive all", "รับทั้งหมด" });
		meshTexts.Add("NO_GIFT", 														new string[] { "プレゼントがありません。", "There are no gifts.", "ไม่มีของขวัญ" });
		meshTexts.Add("GIFT", 															new string[] { "ギフト", "Gift", "ของขวัญ" });
		meshTexts.Add("RANK_C", 														new string[] { "ランク:", "Rank:", "Rank:" });
		meshTexts.Add("KICK", 															new string[] { "キック", "Kick", "เตะ" });
		meshTexts.Add("TO_FORT", 														new string[] { "砦へ", "visit", "visit" });
		// Unlike CORPS, this key stores the whole label with the number already included, so no
		// appending is needed.
		meshTexts.Add("CORPS_1", 														new string[] { "軍団 1", "Formation 1", "กองพลที่ 1" });
		meshTexts.Add("ASK_FOR_BUY_1D_SHIELD", 											new string[] { "1日間のシールドを購入しますか？", "Do you want to buy a one day shield?", "คุณต้องการที่จะซื้อโล่หนึ่งวัน?" });
		meshTexts.Add("SHIELD_NO_ATK", 													new string[] { "シールドがあると襲撃を受けません。", "Sheilds gaurd you from attacks.", "โล่มีและไม่โจมตี" });
		// The one-day duration is written into the text, matching ASK_FOR_BUY_1D_SHIELD. Neither
		// key takes a slot for the length.
		meshTexts.Add("1D_SHIELD", 														new string[] { "シールド(1日間)", "Shield (1 day)", "โล่ (1 วัน)" });
		meshTexts.Add("END", 															new string[] { "終了", "End", "จบ" });
		meshTexts.Add("INPUT_GUILD_NAME_HERE", 											new string[] { "ギルドの参加をさせてください。", "I'd like to join your guild.", "ใส่ชื่อกิลที่นี่" });
		meshTexts.Add("REQUEST", 														new string[] { "リクエスト", "Request", "Request" });
		meshTexts.Add("JOIN_GUILD_REQUEST_MSG", 										new string[] { "ギルド参加のリクエストメッセージ", "Guild join request message", "ข้อความขอเข้าร่วมกิล" });
		meshTexts.Add("GET_STAGE_CLEAR_REWARD", 										new string[] { "ステージクリア報酬GET!", "Stage Clear Reward!", "ได้รางวัลจากการเคลียรด่าน!" });
		meshTexts.Add("NEXT_REWARD_LEFT", 												new string[] { "次の報酬まであと", "Next reward:", "เหลือจนได้รับรางวัลต่อไป" });
		meshTexts.Add("RANKING", 														new string[] { "順位", "Order", "การจัดอันดับ" });
		meshTexts.Add("SEND_REINFORCEMENTS", 											new string[] { "援軍送る", "Send", "ส่งกำลังเสริม" });
		meshTexts.Add("RANK_SBS", 														new string[] { "並べ順位", "Sort by", "ด้านการจัดอันดับโดยด้านข้าง" });
		meshTexts.Add("STAGE_STAR_REWARD", 												new string[] { "ステージスター報酬", "Story Missions", "รางวัลดาวด่าน" });
		meshTexts.Add("STAGE_STARS_C", 													new string[] { "ステージスター数：", "Stage Stars:", "ดาวด่าน:" });
		meshTexts.Add("NEXT_REWARD_C", 													new string[] { "次の報酬：", "Next reward:", "รางวัลต่อไป:" });
		meshTexts.Add("WARLORD_SELECTION", 												new string[] { "武将選択", "Legion select", "เลือกแม่ทัพ" });
		meshTexts.Add("NOT_ENOUGH_STAMINA_FOR_TROOPS", 									new string[] { "一部の部隊のスタミナが足りません。", "Some legions do not have enough\n stamina.", "stamina ไม่พอสำหรับกองทหาร" });
		meshTexts.Add("ASK_FOR_RESTORE_STAM_BY_CRYSTAL", 								new string[] { "クリスタルを消費して、部隊の\nスタミナを回復しますか？", "Do you want to restore stamina\n using crystals?", "คุณต้องการเติม stamina โดยใช้ Crystal?" });
		meshTexts.Add("ASF_TO_GO_SHOP", 												new string[] { "ショップに移転しますか？", "Go to shop now?", "ต้องการไปยังร้านค้า?" });
		meshTexts.Add("PLAY", 															new string[] { "再生", "Play", "เล่น" });
		meshTexts.Add("OFFENSIVE", 														new string[] { "攻撃側", "ATK", "ฝ่ายรุก" });
		meshTexts.Add("DEFENSIVE", 														new string[] { "防衛側", "DEF", "ฝ่ายป้องกัน" });
		meshTexts.Add("TAP_HERE", 														new string[] { "ここをタップします", "Tap here", "แทปตรงนี้" });
		meshTexts.Add("FULL_RECOVERY_STAMINA", 											new string[] { "すべての部隊のスタミナ回復されました！", "All legions have recovered to full stamina.", "Stamina เต็ม!" });
		meshTexts.Add("WEEKLY_RANKING_REWARD", 											new string[] { "週間ランキング報酬", "Ranking Rewards", "รางวัลการจัดอันดับประจำสัปดาห์" });
		meshTexts.Add("PERIOD_C", 														new string[] { "期間：", "period:", "ระยะเวลา:" });
		meshTexts.Add("PLAYER", 														new string[] { "プレイヤー", "Player", "ผู้เล่น" });
		meshTexts.Add("PLAYER_CON_C", 													new string[] { "プレイヤー条件：", "Condition:", "สภาพผู้เล่น:" });
		meshTexts.Add("GUILD_C", 														new string[] { "ギルド条件：", "Guild:", "กิล:" });
		meshTexts.Add("THIS_WEEK_RANKING", 												new string[] { "今週の週間ランキング", "Weekly Ranking", "การจัดอันดับประจำสัปดาห์" });
		meshTexts.Add("PERSON_C", 														new string[] { "個人：", "Player:", "คน:" });
		meshTexts.Add("GUILD_S_C", 														new string[] { "ギルド：", "Guild:", "กิล:" });
		meshTexts.Add("CURRENT_RANK", 													new string[] { "現在のランキング", "Current Rank", "อันดับปัจจุบัน" });
		meshTexts.Add("LAST_WEEK_RANK_REWARD", 											new string[] { "先週のランキングと報酬", "Last week's rank and reward", "การจัดอันดับของสัปดาห์ที่ผ่านมาและได้รับรางวัล" });
		meshTexts.Add("GET_REWARD_FROM_GIFT_BOX", 										new string[] { "＊報酬はプレゼントボックスからGETできます。", "*Get reward from the gift box", "*รางวัลจะได้รับจากกล่องของขวัญ" });
		meshTexts.Add("SELECT_LOCATION_MOVE", 											new string[] { "場所を選択して、移動します。", "Select the location to move.", "เลือกสถานที่และจากนั้นย้าย" });
		meshTexts.Add("RECOVERY", 														new string[] { "回収", "Collect", "ฟื้นตัว" });
		meshTexts.Add("OVERALL_RECOVERY", 												new string[] { "全回収", "Collect all", "ฟื้นตัวทุกสิ่ง" });
		meshTexts.Add("REINFORCEMENTS_REQUEST", 										new string[] { "援軍要請", "Request", "ขอกำลังเสริม" });
		meshTexts.Add("PULLOUT", 														new string[] { "引き揚げ", "Retreat", "Retreat" });
		meshTexts.Add("MOVE", 															new string[] { "移動", "Move", "ย้าย" });
		meshTexts.Add("COMPLETE_NOW", 													new string[] { "今すぐ完成", "Finish now", "เสร็จเลย" });
		meshTexts.Add("APPROVE", 														new string[] { "承認", "Approve", "อนุมัติ" });
		meshTexts.Add("REJECT", 														new string[] { "リジェクト", "Reject", "ปฏิเสธ" });
		meshTexts.Add("REPLAY", 														new string[] { "リプレイ", "Replay", "Replay" });
		// The English text is "none", not a verb. The button label therefore reads as an empty
		// choice in English while Japanese and Thai name the action.
		meshTexts.Add("REMOVE", 														new string[] { "外す", "none", "ลบ" });
		meshTexts.Add("REINFORCE_SENT", 												new string[] { "送った援軍", "Legions out", "ส่งกำลังเสริมไปแล้ว" });
		meshTexts.Add("REINFORCE_RECEIVED", 											new string[] { "受けた援軍", "Legions in", "กำลังเสริมที่ได้รับ" });
		meshTexts.Add("GO_PLAY", 														new string[] { "遊びに行く", "Visit", "ไปเล่น" });
		// CANCEL2 and REPLAY2 exist beside CANCEL and REPLAY because their Japanese wording
		// differs. The English texts of each pair match.
		meshTexts.Add("CANCEL2", 														new string[] { "取り消し", "Cancel", "ยกเลิก" });
		meshTexts.Add("REPLAY2", 														new string[] { "リプレー", "Replay", "Replay" });
		meshTexts.Add("DENY", 															new string[] { "拒否", "Deny", "ปฏิเสธ" });
		meshTexts.Add("GUILD_DETAIL", 													new string[] { "ギルド詳細", "Guild details", "รายละเอียด Guild" });
		meshTexts.Add("DELETE", 														new string[] { "削除", "Delete", "ลบ" });
		meshTexts.Add("GET", 															new string[] { "受け取る", "Get", "รับ" });
		meshTexts.Add("REWARD_DETAIL_C",												new string[] { "報酬内容：", "Details:", "รายละเอียดรางวัล:" });
		// The English slot is an empty string, so getText returns "" for English here without
		// throwing. Layout code receives a blank label in that language.
		meshTexts.Add("COST2", 															new string[] { "価格", "", "ราคา" });
		meshTexts.Add("BUY", 															new string[] { "購入", "Buy", "ซื้อ" });
		meshTexts.Add("HOME", 															new string[] { "ホーム", "Home", "Home" });
		meshTexts.Add("SAVE", 															new string[] { "保存", "Save", "Save" });
		meshTexts.Add("ROUTE", 															new string[] { "ルート", "Route", "เส้นทาง" });
		meshTexts.Add("MOVING_SPEED_C", 												new string[] { "移動速度：", "Move Speed:", "ความเร็วในการเคลื่อนที่:" });
		meshTexts.Add("MOVE_TO_START_C", 												new string[] { "移動開始待機：", "Move delay:", "ย้ายจุดเริ่มต้นของการรอคอยนี้:" });
		meshTexts.Add("PATH_SET", 														new string[] { "パスセット", "Path set", "กำหนดเส้นทาง" });
		meshTexts.Add("VICTORY_REWARD", 												new string[] { "勝利の報酬", "Victory loot", "รางวัลแห่งชัยชนะ" });
		meshTexts.Add("PASS_SPEED_C", 													new string[] { "パス速度：", "Path speed:", "ความเร็วในการส่ง:" });
		meshTexts.Add("PATH_START_DELAY_C", 											new string[] { "パス開始遅延：", "Path start delay:", "เส้นทางเริ่มต้นล่าช้า:" });
		meshTexts.Add("SET_THE_PATH", 													new string[] { "パスをセット", "Set path", "กำหนดเส้นทาง" });
		meshTexts.Add("ROUTE_SET", 														new string[] { "ルートセット", "Route set", "ชุดเส้นทาง" });
		meshTexts.Add("SET_POS", 														new string[] { "位置セット", "Set Position", "กำหนดตำแหน่ง" });
		meshTexts.Add("RELEASED_EXPLAIN",												new string[] { "解除するのに、\n集会場のレベルを上げてください。", "To be released\nPlease raise the level of your citadel.", "การปล่อยตัว\nโปรดยกระดับของอาคารประชุมที่" });
		// A long one-line message with no \n. Any wrapping has to be done by the text component
		// that shows it.
		meshTexts.Add("EXCEEDED_TROOPS_EXPLAIN",										new string[] { "兵舎に収容できる部隊数上限を超過したため、プレゼントボックスに追加されました。", "You have too many legions.  The new legions are added to your gift box.", "เพราะมันเกินจำนวนสูงสุดกองกำลังที่สามารถอาศัยอยู่ในค่ายทหารจะได้รับการเพิ่มกล่องของขวัญ" });
		meshTexts.Add("MINI_TUTORIAL_TXT1", 											new string[] { "ここで部隊を管理できます。編成\nや不要な部隊を売却\nしたり強化合成をしてください。", "Manage your legions here. Upgrade, \nevolve,or sell your unwanted legions.", "ที่นี่คุณสามารถจัดการทหาร โปรดดูที่ขาย\nหรือเสริมสังเคราะห์ถัก\nหรือบังคับที่ไม่จำเป็น" });
		meshTexts.Add("MINI_TUTORIAL_TXT2", 											new string[] { "兵舎を構築するとユニットのコスト\n増えるし、所属できる部隊も\n多くなります！村に向かって、\n早めに構築してください！", "Your max formation cost increases \n when you construct and level up Barraks \n in your village!", "เมื่อคุณสร้างค่ายทหารเพิ่มค่าใช้จ่าย\nของหน่วยทหารสามารถอยู่\nจะมีอื่น ๆ อีกมากมาย! ไปยังหมู่บ้านโปรดสร้าง\nต้น!" });
		meshTexts.Add("BUILDING", 														new string[] { "建物", "Build", "สิ่งก่อสร้าง" });
		meshTexts.Add("OCCUPIED", 														new string[] { "使用中", "using", "ระหว่างการใช้งาน" });
		meshTexts.Add("EVO_IMPOSSIBLE", 												new string[] { "進化\n不可能", "can not\nevolve", "วิวัฒนาการ\nเป็นไปไม่ได้" });
		meshTexts.Add("MAX_LV", 														new string[] { "最大Lv", "Max Lv", "Lv เต็ม" });
		meshTexts.Add("TAKE_CODE", 														new string[] { "引継コード発行", "Transfer Code", "เอา code" });
		meshTexts.Add("MATILDA", 														new string[] { "マチルダ", "Matilda", "Matilda" });
		meshTexts.Add("SYNCDATA", 														new string[] { "データ同期中です。初回起動時は時間がかかる場合があります。", "Synchroizing game data, please wait.  First time start up may take a few minutes.", "Synchroizing game data, please wait.  First time start up may take a few minutes." });
		meshTexts.Add("DATATRANSFERTITLE", 												new string[] { "機種変更", "Transfer", "Transfer" });
		meshTexts.Add("STATCOST", 														new string[] { "コスト", "Cost", "cost"});
		meshTexts.Add("STATATK", 														new string[] { "攻撃", "Atk", "atk"});
		meshTexts.Add("STATDEF", 														new string[] { "防衛", "Def", "def"});
		// In the English text {0} follows "Max:" and {1} follows "Current:", so formatting with 30
		// and 25 shows "Max:30" and "Current:25" on separate lines. The Japanese text labels the
		// same two values in the same order.
		meshTexts.Add("evolutionerrormessage1", 										new string[] { "進化するためのレベルが足りません。\n 必要レベル：{0}\nレベル：{1}", "This legion cannot evolve until\n it reaches max level.\nMax:{0}\nCurrent:{1}", "This legion cannot evolve until\n it reaches max level.\nMax:{0}\nCurrent:{1}" });
		// The same two-slot order as NOT_ENOUGH_GOLD_NEED_GOT: {0} is the required gold and {1}
		// the gold held.
		meshTexts.Add("evolutionerrormessage2", 										new string[] { "ゴールドが足りません。\n必要ゴールド：{0}\n\n所有ゴールド：{1}", "You do not have enough gold.\n Required gold:{0}\nGold:{1}", "You do not have enough gold.\n Required gold:{0}\nGold:{1}" });
		meshTexts.Add("evolutionerrormessage3", 										new string[] { "進化するための素材がたりません。", "You need more runes to evolve this legion.", "You need more runes to evolve this legion."});
		meshTexts.Add("COMINGSOON", 													new string[] { "作成中。。。", "Coming soon...", "Coming soon..."});
		// The English and Thai texts state a range of 3-18 characters. Nothing here enforces
		// either bound.
		meshTexts.Add("CREATE_GUILD_MIN3",													new string[] { "ギルド名は３文字以上入力してください。", "The guild name must be 3-18 characters long.", "The guild name must be 3-18 characters long."});
		meshTexts.Add("GUILD_CANT_WAR", 													new string[] { "ギルド戦を開始する前に、ギルドに参加してください。", "You need to join a guild before you can \nparticipate in guild wars.", "You need to join a guild before you can do guild wars."});
		meshTexts.Add("WAR_CHALLENGE", 														new string[] { "挑戦する", "Challenge", "Challenge"});
		meshTexts.Add("WAR_CHALLENGE_TEXT", 												new string[] { "このギルドへ挑戦状\nを送りますか？", "Do you want to challenge\n this guild to a guild war?", "Do you want to challenge\n this guild to a guild war?"});
		meshTexts.Add("WAR_CHALLENGE_SENT", 												new string[] { "ギルド戦の挑戦状を\n送りました。", "The guild war challenge has been sent.", "The guild war challenge has been sent."});
		// {0} stands before the challenge wording in English and Thai, and in Japanese too.
		// GUILD_WAR_ACCEPT and GUILD_WAR_REJECT take the same single slot.
		meshTexts.Add("GUILD_WAR_BOARD", 													new string[] { "{0}からギルド戦の挑戦を受けました。", "{0} has challenged you to a guild war.", "{0} has challenged you to a guild war."});
		meshTexts.Add("ACCEPT_WAR_BTN", 													new string[] { "決戦", "Accept", "Accept"});
		meshTexts.Add("REJECT_WAR_BTN", 													new string[] { "断る", "Reject", "Reject"});
		meshTexts.Add("GUILD_INFO_BTN", 													new string[] { "ギルド詳細", "Guild Info", "Guild Info"});
		meshTexts.Add("GUILD_WAR_ACCEPT", 													new string[] { "{0}とのギルド戦が開始しました。", "{0} has accepted the challenge.", "{0} has accepted the challenge."});
		meshTexts.Add("GUILD_WAR_REJECT", 													new string[] { "{0}とのギルド戦は拒否されました。", "{0} has declined the challenge.", "{0} has declined the challenge."});
		meshTexts.Add("GUILD_WAR_REJECT_SENT", 												new string[] { "ギルド戦を断りました。", "Declined the challenge.", "Declined the challenge."});
		meshTexts.Add("GUILD_WAR_ACCEPT_SENT", 												new string[] { "ギルド戦を受けて立ちました。", "Accepted the challenge.", "Accepted the challenge."});
		meshTexts.Add("GUILDWARTITLE", 														new string[] { "ギルド戦", "Guild War", "Guild War"});
		meshTexts.Add("WAR_STARTED", 														new string[] { "決戦中", "Battle Day", "Battle Day"});
		meshTexts.Add("WAR_PREPARE", 														new string[] { "準備中", "Preparation Day", "Preparation Day"});
		meshTexts.Add("WAR_OVER", 															new string[] { "ギルド戦終了", "War Finished", "War Finished"});
		meshTexts.Add("WAR_CONFIRM_ATTACKAGAIN", 											new string[] { "すでに攻略済みです。もう一度攻めますか？\nより高度に攻略することで残った星を\n獲得できます。", "This castle already has stars taken from\nit.  Are you sure you want to attack?\nOverlapping stars will not be rewarded.", "This castle already has stars taken from\nit.  Are you sure you want to attack?\nOverlapping stars will not be rewarded."});
		// In English this title reads "Raid", the same as RAID, so the two keys look alike on
		// English screens while their Japanese texts differ.
		meshTexts.Add("AREA_TITLE_MP", 														new string[] { "マルチプレイヤー", "Raid", "Raid"});
		meshTexts.Add("AREA_TITLE_WAR", 													new string[] { "ギルド戦", "Guild War", "Guild War"});
		meshTexts.Add("warmyattacksremain", 												new string[] { "残りの攻撃：", "Attacks Remaining:", "Attacks Remaining:"});
		meshTexts.Add("WAR_HIST_TITLE", 													new string[] { "戦歴", "War Log", "War Log"});
		meshTexts.Add("NO_WAR_HISTORY", 													new string[] { "履歴がありません。", "Your war log is empty.", "Your war log is empty."});
		meshTexts.Add("WAR_HIST_WIN", 														new string[] { "勝利", "Victory", "Victory"});
		meshTexts.Add("WAR_HIST_LOSE", 														new string[] { "敗北", "Defeat", "Defeat"});
		meshTexts.Add("WAR_HIST_TIE", 														new string[] { "引き分け", "Tie", "Tie"});
		// Like the other suffix entries, the English and Thai texts start with a space so they can
		// follow a duration directly, while the Japanese joins without one.
		meshTexts.Add("WAR_HIST_AGO", 														new string[] { "前", " ago", " ago"});
		meshTexts.Add("GUILD_WAR_TITLE", 													new string[] { "ギルド戦", "Guild War", "Guild War"});
		meshTexts.Add("GUILD_WAR_EVENTS", 													new string[] { "戦況", "War Events", "War Events"});
		meshTexts.Add("WAR_EVENT_TITLE", 													new string[] { "戦況", "War Events", "War Events"});
		meshTexts.Add("WAR_NO_EVENTS", 														new string[] { "戦況がありません。", "There are no war events now.", "There are no war events now."});
		meshTexts.Add("WAR_ATTACK_BUTTON", 													new string[] { "攻撃", "Attack", "Attack"});
		meshTexts.Add("WAR_BEST_ATTACK", 													new string[] { "最大の攻撃", "Best Attack", "Best Attack"});
		// Line breaks are placed separately per language. The English text starts its second and
		// third lines with a space because the break falls before it.
		meshTexts.Add("GUILD_WAR_ASK_LEADER", 												new string[] { "現在ギルド戦に入っていません。\nリーダーまたはサブリーダーに依頼\nしてください。", "The guild is currently not in a war\n right now. Ask your leader or a\n subleader to start a war.", "The guild is currently not in a war\n right now. Ask your leader or a\n subleader to start a war."});
		meshTexts.Add("GUILD_WAR_BETA", 													new string[] { "ギルド戦は\n現在ベータテスト中です。", "Guild Wars are in \nBeta testing.", "Guild Wars are in \nBeta testing."});
		meshTexts.Add("BRING_RIENFORCE", 													new string[] { "連れて行く", "Use legion", "Use legion"});
		meshTexts.Add("QUICK_ASK_TROOPS", 													new string[] { "援軍をお願いします。", "I need reinforcements.", "I need reinforcements."});
		meshTexts.Add("REINFORECEMENTS_ARRIVES", 											new string[] { "敵の援軍が到着しました！", "Enemy reinforcements have arrived!", "Enemy reinforcements have arrived!"});
		meshTexts.Add("ASK_SKIPTUTORIAL", 													new string[] { "本当に全部のチュートリアルを\n飛ばしますか？", "Do you really want to skip \nall of the tutorials?", "Do you really want to skip \nall of the tutorials?"});
		// The leading space in English and Thai lets this follow a building name directly. A name
		// followed by it reads "<name> is finished building." in English, while the Japanese joins
		// with no space.
		meshTexts.Add("NOTIFY_BUILD", 													new string[] { "の構築が完了しました！", " is finished building.", " is finished building."});
	}
	
	/// <summary>
	/// Looks up the key, then indexes the array with the current LANG. The result follows any later
	/// change to LANG without rebuilding the table; with LANG = ENG, getText("CLOSE") returns
	/// "Close". It needs Init to have run, or meshTexts is null and a NullReferenceException
	/// results. The key must exist exactly as spelled, or a KeyNotFoundException results, and LANG
	/// must be 0 to 2, or an IndexOutOfRangeException results. Slots such as {0} come back
	/// unformatted.
	/// </summary>
	public static string getText(string s)
    {
		return LocalStrings.meshTexts[s][LocalStrings.LANG];
    }

    /// <summary>
    /// 指定した言語の付加文字列を出力する
    /// </summary>
    public static string LANG_EXT
    {
        // Maps LANG to a suffix: ENG gives "_en" and THAI gives "_th". JPN falls to the default
        // and returns an empty string, as does any out-of-range value. With LANG = 2, "name" +
        // LANG_EXT gives "name_th"; with LANG = 0 the string is unchanged.
        get
        {
            // The suffix is recomputed on every read, so it tracks changes to LANG immediately.
            // Unlike getText it does not touch meshTexts and works before Init.
            switch (LANG)
            {
                case ENG: return "_en";
                case THAI: return "_th";
                default: return "";
            }
        }
    }
}
