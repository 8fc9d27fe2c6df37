/*
 * Defines the game's shared constants and the per-application fields that carry state from screen
 * to screen. Most constants are indices: form IDs, resource IDs for download and for storage,
 * sprite-set numbers within each resource, sound IDs, soft-key labels, and slot numbers for system
 * and player save records. The save slots are grouped by value kind (int, long, string, byte), and
 * each group counts from 0 on its own. The fields hold per-screen forms, resource managers and
 * master-data arrays kept for the whole session, save properties, and counters for arrows, camera
 * shake, telops and effects. No method runs here; these values only take effect where they are
 * used as indices or flags.
 */
using java.util;
using bririlin.unity;
using bririlin.unity.graphics;
using bririlin.unity.ui;
using bririlin.unity.framework;
using data;
using game;
using form;
using colony;
using battle;
using network;
using bririlin.unity.util;
using defs;

namespace main
{
	public partial class AppData {
		// LOCAL_PARA.XLSのID
		public const int REGIST_WAIT = 30;// 会員登録ウェイトID（分）
		/*　ゲーム内定数　*/
		// マップチップの立体方向
		public const int ANGLE_TOP		=0;//上
		/// <summary>
		/// The four raised faces of a map tile are numbered 0 to 3 with no gaps, in the order top,
		/// down, left, right, so a four-slot array can be indexed by face directly.
		/// </summary>
		public const int ANGLE_DOWN		=1;//下
		public const int ANGLE_LEFT		=2;//左
		public const int ANGLE_RIGHT	=3;//右

		/// <summary>
		/// The yes/no answer is an sbyte in which YES is 0, so a zero result means yes and must not
		/// be read as false.
		/// </summary>
		public const sbyte YES = 0;				// YES.NOダイアログの返答
		public const sbyte NO = 1;
							
		// エラー値用に定義しておく
		public const int ERR_NUM = -2147483648;
		/// <summary>
		/// INT_MAX and INT_MIN spell out int.MaxValue and int.MinValue. INT_MIN has the same value
		/// as ERR_NUM above, so a comparison against either one matches both.
		/// </summary>
		public const int INT_MAX = 2147483647;
		public const int INT_MIN = -2147483648;
	
		/*　ゲームスタート時の初期化用フォームID　*/
		public const int FORMID_BOOT	= 0;		// 起動時フォームID
		/// <summary>
		/// The form IDs run 0 to 6 with no gaps, so each screen has its own number and one switch
		/// over them can cover every form.
		/// </summary>
		public const int FORMID_TITLE	= 1;		// タイトルフォームID
		public const int FORMID_GAME	= 2;		// ゲーム画面フォームID
		public const int FORMID_RANK	= 3;		// ランキング画面フォームID
		public const int FORMID_SUB		= 4;		// サブメニュー画面フォームID
		public const int FORMID_BATTLE	= 5;		// バトル画面フォームID
		public const int FORMID_DEBUG	= 6;		// デバックフォームID

		/*　ダウンロードリソースID　*/
		public const int RES_DL_COM			=0;			// 共通
		/// <summary>
		/// The download IDs match the stored-resource RSRES_* IDs one for one, with the same
		/// meaning and value from COM at 0 to XLS at 18. One number therefore names a resource both
		/// while it downloads and once it is stored. The trailing //n comments only repeat each
		/// value.
		/// </summary>
		public const int RES_DL_BODY		=1;//1			// 飼い主達
		public const int RES_DL_HEAD		=2;//2			// 飼い主達（顔グラ）
		public const int RES_DL_SP_BRIRILIN	=3;//3			// 特殊効果のある改タイ
		public const int RES_DL_ENEMY		=4;//4			// 敵
		public const int RES_DL_CLIENT		=5;//5			// 飼い主達（右向き）
		public const int RES_DL_MAIN_BG		=6;//6			// 背景
		public const int RES_DL_EVENT		=7;//7			// イベント
		public const int RES_DL_EFFECT		=8;//8			// エフェクト	
		public const int RES_DL_BRIRILIN		=9;//9			// 既存改タイ
		public const int RES_DL_GAME		=10;//10		// ゲーム画面	
		public const int RES_DL_SPACE		=11;//11		// 宇宙
		public const int RES_DL_BATTLE		=12; 		// 戦闘画面リソース
		public const int RES_DL_TITLE		=13;//13		// タイトル画面リソース
		public const int RES_DL_SOUND		=14;//14
		public const int RES_DL_CHIP		=15;//15		// マップチップ
		public const int RES_DL_BATTLEBG	=16;//16		// 3D背景ボード
		public const int RES_DL_BATTLE_OBJ	=17;//17		// バトル用フィールドオブジェクト
		public const int RES_DL_XLS			=18;//18		// パラメータ
		/// <summary>
		/// RES_DL_END is one past the last ID, so it equals the number of download resources (19)
		/// and can act as an exclusive loop bound: for id from 0 while id is below 19.
		/// </summary>
		public const int RES_DL_END			=19;		// 終了
		/*　リソース管理　*/
		public const int RS_SYSTEM		=0;		// システム関連のリソース
		/// <summary>
		/// There are two record stores: index 0 holds system data and saves, and index 1 holds
		/// images, sound effects and other run-time resources.
		/// </summary>
		public const int RS_RESOURCE	=1;		// 画像、ＳＥ等アプリを動かす為に必要なリソース
		// セーブ	システム部分のセーブに用いる
		public const int RSSYS_SYSSAVE	=0;		// システムセーブ
		public const int RSSYS_SAVE1	=1;		// プレイヤー１セーブ
		public const int RSSYS_SAVE2	=2;		// プレイヤー２セーブ
		public const int RSSYS_AUTO1	=3;		// オートセーブ1 
		public const int RSSYS_AUTO2	=4;		// オートセーブ2
		// セーブ終わり
		// 共通リソースＩＤ
		public const int RSRES_COM			=0;//0			// 共通
		public const int RSRES_BODY			=1;//1			// 飼い主達
		public const int RSRES_HEAD			=2;//2			// 飼い主達（顔グラ）
		public const int RSRES_EX_BRIRILIN		=3;//3			// 特殊効果のある改タイ
		public const int RSRES_ENEMY		=4;//4			// 敵
		public const int RSRES_CLIENT		=5;//5			// 飼い主達（右向き）
		public const int RSRES_MAIN_BG		=6;//6			// 背景
		public const int RSRES_EVENT		=7;//7			// イベント
		public const int RSRES_EFFECT		=8;//8			// エフェクト	
		public const int RSRES_BRIRILIN		=9;//9			// 既存改タイ
		public const int RSRES_GAME			=10;//10		// ゲーム画面	
		public const int RSRES_SPACE		=11;//11		// 宇宙
		public const int RSRES_BATTLE		=12; 		// 戦闘画面リソース
		public const int RSRES_TITLE		=13;//13		// タイトル画面リソース
		public const int RSRES_SOUND		=14;//14
		public const int RSRES_CHIP			=15;//15		// マップチップ
		public const int RSRES_BATTLEBG		=16;//16		// 3D背景ボード
		public const int RSRES_BATTLE_OBJ	=17;//17		// バトル用フィールドオブジェクト
		public const int RSRES_XLS			=18;// エクセル
		/*　共通リソースSEB用ID　*/
		public const int RESCOM_SEB_WINDOW_BAR		=0;
		public const int RESCOM_SEB_UPINFO_BAR		=1;
		public const int RESCOM_SEB_MENU_BAR		=2;
		public const int RESCOM_SEB_ARROW_BRIRILIN		=3;
		public const int RESCOM_SEB_LEFT_HAND		=4;
		public const int RESCOM_SEB_SUB_MENU_BAR	=5;
		public const int RESCOM_SEB_ARROW_S			=6;
		public const int RESCOM_SEB_ARROW_M			=7;
		public const int RESCOM_SEB_PUSH_BLINK		=8;
		public const int RESCOM_SEB_HAND_ARROW		=9;
		public const int RESCOM_SEB_CHIP_INFO		=10;
		public const int RESCOM_SEB_RIGHT_HAND		=11;
		public const int RESCOM_SEB_HISYOKO			=12;
		public const int RESCOM_SEB_POPUP			=13;
		public const int RESCOM_SEB_TALK_PARTS		=14;
		public const int RESCOM_SEB_NUM_4			=15;
		public const int RESCOM_SEB_DOWN_HAND		=19;
		public const int RESCOM_SEB_ITEM_ICON		=20;
		public const int RESCOM_SEB_FEEL_ICON		=22;
		public const int RESCOM_SEB_BALLOON			=23;
		public const int RESCOM_SEB_FUKIDASI		=24;
		public const int RESCOM_SEB_NUM_0			=25;
		public const int RESCOM_SEB_BRIRILIN_MARK		=28;
		public const int RESCOM_SEB_NUM_1			=29;
		public const int RESCOM_SEB_NUM_2			=30;
		public const int RESCOM_SEB_DATE			=31;
		public const int RESCOM_SEB_NUM_5			=32;
		public const int RESCOM_SEB_RESEARCH_BAR	=33;
		public const int RESCOM_SEB_COLONY_ICON		=34;
		public const int RESCOM_SEB_NUM_7			=36;
		public const int RESCOM_SEB_MENU_ICON		=37;
		public const int RESCOM_SEB_NUM_8			=38;
		public const int RESCOM_SEB_NUM_9			=39;
		public const int RESCOM_SEB_WINDOW_ARROW	=40;
		public const int RESCOM_SEB_NUM_10			=41;
		public const int RESCOM_SEB_EXP_BAR			=42;
		public const int RESCOM_SEB_BRIRILIN_STATE_WINDOW=43;
		public const int RESCOM_SEB_BRIRILIN_STATE_FONT=44;
		public const int RESCOM_SEB_PUSH_BLINK_2	=45;
		public const int RESCOM_SEB_PATROL_RESULT	=46;
		public const int RESCOM_SEB_DOCTOR_CHINPAN	=47;
		public const int RESCOM_SEB_FORCE_INFO		=48;
		public const int RESCOM_SEB_BRIRILIN_STATE		=49;
		public const int RESCOM_SEB_TAI				=50;
		public const int RESCOM_SEB_KEN				=51;
		public const int RESCOM_SEB_PLANET_INFO_FONT=52;
		public const int RESCOM_SEB_PLANET_INFO_BAR	=53;
		public const int RESCOM_SEB_LV_UP			=54;
		public const int RESCOM_SEB_NUM_11			=55;
		public const int RESCOM_SEB_RANK_ARW		=56;
		public const int RESCOM_SEB_KO				=57;
		public const int RESCOM_SEB_NEW				=58;
		public const int RESCOM_SEB_NUM_12			=59;
		public const int RESCOM_SEB_HATU			=60;
		public const int RESCOM_SEB_KAI				=61;
		public const int RESCOM_SEB_NUM_13			=62;
		public const int RESCOM_SEB_MYSTERY_BRIRILIN	=63;
		public const int RESCOM_SEB_KAKERU			=64;
		public const int RESCOM_SEB_EX_MATER		=65;
		public const int RESCOM_SEB_HARVEST_ICON	=66;

		/// <summary>
		/// RESCOM_SEB_MAX is 67, and the names listed after it run from 68 to 97.
		/// </summary>
		public const int RESCOM_SEB_MAX				=67;
		
		public const int RESCOM_SEB_CHIP_SELECT_FONT =68;
		public const int RESCOM_SEB_KUMAX			=69;
		public const int RESCOM_SEB_FOOD_CHINPAN	=70;
		public const int RESCOM_SEB_MAIDO			=71;
		public const int RESCOM_SEB_FLOPPY			=72;
		public const int RESCOM_SEB_CLEAR			=73;
		public const int RESCOM_SEB_COMBI			=74;
		public const int RESCOM_SEB_NUM_14			=75;
		public const int RESCOM_SEB_EXP				=76;
		public const int RESCOM_SEB_NUM_BLUE		=77;
		public const int RESCOM_SEB_NUM_RED			=78;
		public const int RESCOM_SEB_NUM_WHITE		=79;
		public const int RESCOM_SEB_SPACE_TRUST		=80;
		public const int RESCOM_SEB_FRIEND_BAR		=81;
		public const int RESCOM_SEB_OKUNIN			=82;
		public const int RESCOM_SEB_FULL			=83;
		public const int RESCOM_SEB_REQUEST_BACK	=84;
		public const int RESCOM_SEB_REQUEST_OK		=85;
		public const int RESCOM_SEB_REQUEST_BALLOON	=86;
		public const int RESCOM_SEB_LETTER			=87;
		public const int RESCOM_SEB_COLONY_UPDATA_FONT		=88;
		public const int RESCOM_SEB_DAISEIKOU		=89;
		public const int RESCOM_SEB_NO_				=90;
		public const int RESCOM_SEB_POPULUER_BAR	=91;
		public const int RESCOM_SEB_CULTURE_BAR		=92;
		public const int RESCOM_SEB_RESEARCH_ICON	=93;
		public const int RESCOM_SEB_FINGER_L		=94;
		public const int RESCOM_SEB_SAVELOAD		=95;
		public const int RESCOM_SEB_WNDCORNER		=96;
		public const int RESCOM_SEB_WND_OPT			=97;


		
		/*　ゲーム画面用リソースSEB　*/
		public const int RESGAME_SEB_FRAME						=1;
		public const int RESGAME_SEB_FRAME_2_2					=3;
		public const int RESGAME_SEB_COLONY_DOWN_0				=4;
		public const int RESGAME_SEB_COLONY_DOWN_1				=5;
		public const int RESGAME_SEB_KOUJI_0					=6;
		public const int RESGAME_SEB_KOUJI_1					=7;
		public const int RESGAME_SEB_KOUJI_2					=8;
		public const int RESGAME_SEB_ELECTRIC					=9;
		public const int RESGAME_SEB_WALL						=10;
		public const int RESGAME_SEB_KOUJI_STEP_0_0				=11;
		public const int RESGAME_SEB_KOUJI_STEP_0_1				=12;
		public const int RESGAME_SEB_KOUJI_STEP_1_0				=13;
		public const int RESGAME_SEB_KOUJI_STEP_1_1				=14;
		public const int RESGAME_SEB_KOUJI_STEP_2_0				=15;
		public const int RESGAME_SEB_KOUJI_STEP_2_1				=16;
		public const int RESGAME_SEB_KOUJI_STEP_2_2				=17;
		public const int RESGAME_SEB_OPE_BRIRILIN_WORK_0			=18;
		public const int RESGAME_SEB_OPE_BRIRILIN_WORK_1			=19;
		public const int RESGAME_SEB_OPE_BRIRILIN_WORK_2			=20;
		public const int RESGAME_SEB_OPE_BRIRILIN_SLEEP			=21;
		public const int RESGAME_SEB_OPE_BRIRILIN_WAKE_UP			=22;
		public const int RESGAME_SEB_OPE_BRIRILIN_TOP				=23;
		public const int RESGAME_SEB_OPE_BRIRILIN_LEFT				=24;
		public const int RESGAME_SEB_OPE_BRIRILIN_RIGHT			=25;
		public const int RESGAME_SEB_OPE_BRIRILIN_KYORO			=26;
		public const int RESGAME_SEB_BULL_UP					=27;
		public const int RESGAME_SEB_BULL_RIGHT					=28;
		public const int RESGAME_SEB_BULL_DOWN					=29;
		public const int RESGAME_SEB_BULL_LEFT					=30;
		public const int RESGAME_SEB_GET_RESEARCH				=31;
		public const int RESGAME_SEB_MINI_BOX					=32;
		public const int RESGAME_SEB_FACTORY_SMOKE				=33;
		public const int RESGAME_SEB_TOLL_GATE_00				=34;
		public const int RESGAME_SEB_SIREN						=35;
		public const int RESGAME_SEB_TOLL_GATE_01				=36;
		public const int RESGAME_SEB_CREATE						=37;
		public const int RESGAME_SEB_COMP_BODY					=38;
		public const int RESGAME_SEB_UFO						=39;
		public const int RESGAME_ICON_S							=40;
		public const int RESGAME_TILE							=41;
		public const int RESGAME_SEB_TOLL_GATE_02				=42;
		public const int RESGAME_SEB_DOWN_BAR					=43;
		public const int RESGAME_SEB_SHOP_BRIRILIN_WAIT			=44;
		public const int RESGAME_SEB_SHOP_BRIRILIN_PASS			=45;
		public const int RESGAME_SEB_SHOP_BRIRILIN_BOW				=46;
		public const int RESGAME_SEB_SHOP_OPT					=47;
		public const int RESGAME_SEB_UFO_2						=48;
		public const int RESGAME_SEB_SHOP_BRIRILIN_BOW_2			=49;
		public const int RESGAME_SEB_STUDY						=50;
		public const int RESGAME_SEB_SHOP_SOLD_OUT				=51;		
		public const int RESGAME_SEB_SPACE_TRUST_BAR			=52;
		public const int RESGAME_SEB_BUILD_LV_UP				=53;
		public const int RESGAME_SEB_TOUCH_ARROW				=54;
		public const int RESGAME_SEB_TOUCH_SCR_ARW				=55;
		public const int RESGAME_SEB_TOUCH_SCR_BAR				=56;

		/*　宇宙用リソースSEB　*/
		public const int RESSPACE_SEB_FRAME_BIG		=0;
		public const int RESSPACE_SEB_GRID_BIG		=1;
		public const int RESSPACE_SEB_PLANET		=2;
		public const int RESSPACE_SEB_INFO			=3;
		public const int RESSPACE_SEB_BG			=6;
		public const int RESSPACE_SEB_MINI_PLANET	=8;
		public const int RESSPACE_SEB_MOVING_ICON	=9;
		public const int RESSPACE_SEB_MOVING_FONT	=10;
		public const int RESSPACE_SEB_MINI_MAP		=11;
		public const int RESSPACE_SEB_NEW_COLONY	=12;
		public const int RESSPACE_SEB_LOCK_PLANET	=13;
		public const int RESSPACE_SEB_FRAME			=14;
		public const int RESSPACE_SEB_GRID			=15;
		/*　体　用リソースSEB用ID　*/
		public const int RESBODY_SEB_WALK_UP		=0;
		public const int RESBODY_SEB_WALK_RIGHT		=1;
		public const int RESBODY_SEB_WALK_DOWN		=2;
		public const int RESBODY_SEB_WALK_LEFT		=3;
		public const int RESBODY_SEB_FINGER			=4;
		public const int RESBODY_SEB_GLASSES		=5;
		public const int RESBODY_SEB_CAMERA			=6;
		public const int RESBODY_SEB_PAY_MONEY		=7;
		public const int RESBODY_SEB_WAVES			=8;
		public const int RESBODY_SEB_EXIT_WALK		=9;
		public const int RESBODY_SEB_GET_SHOP		=10;
		public const int RESBODY_SEB_EAT			=11;
		public const int RESBODY_SEB_HIGH_WALK_UP	=12;
		public const int RESBODY_SEB_HIGH_WALK_RIGHT=13;
		public const int RESBODY_SEB_HIGH_WALK_DOWN	=14;
		public const int RESBODY_SEB_HIGH_WALK_LEFT	=15;
		public const int RESBODY_SEB_WAVES_2	=16;

		/*　クライアント用リソース　*/
		public const int RESCLIENT_L		=0;
		public const int RESCLIENT_R		=1;
		/*　改タイ用リソースSEB用ID　*/
		public const int RESKAIRO_WALK_UP			=0;
		public const int RESKAIRO_WALK_RIGHT		=1;
		public const int RESKAIRO_WALK_DOWN			=2;
		public const int RESKAIRO_WALK_LEFT			=3;
		public const int RESKAIRO_WAIT_UP			=4;
		public const int RESKAIRO_WAIT_RIGHT		=5;
 		public const int RESKAIRO_WAIT_DOWN			=6;
		public const int RESKAIRO_WAIT_LEFT			=7;
		public const int RESKAIRO_DAMAGE			=8;
		public const int RESKAIRO_HAPPY				=9;
		public const int RESKAIRO_ATTACK			=10;
		public const int RESKAIRO_ATTACK_WAIT		=11;
		public const int RESKAIRO_BATTLE_WALK_L		=12;
		public const int RESKAIRO_BATTLE_WALK_R		=13;
		public const int RESKAIOR_COOPERATE			=14; // 連携攻撃用
		public const int RESKAIRO_ROTATE			=15;
		public const int RESKAIRO_RETURN			=16;
		public const int RESKAIRO_JUMP				=17;
		public const int RESKAIRO_KICK				=18;
		public const int RESKAIRO_BACK_ROTATE		=19;
		public const int RESKAIRO_THROW_FACE		=20;
		public const int RESKAIRO_THROW_BODY		=21;		
		public const int RESKAIRO_THROW_RUN			=22;
		public const int RESKAIRO_THROW_BODY_0		=23;		
		public const int RESKAIRO_THUNDER			=24;
		public const int RESKAIRO_PRAYER			=25;
		public const int RESKAIRO_EFF_METEOR		=26;
		public const int RESKAIRO_FACE_UNION		=27;
		public const int RESKAIRO_Q_ROTATE			=28;
		/// <summary>
		/// Most left/right pairs here put L first and R directly after it, so R = L + 1. This holds
		/// for harvest wait 29/30, harvest walk 31/32, water 33/34, machine walk 35/36, shovel walk
		/// 38/39, shovel 40/41, money walk 54/55 and harvest sleep 64/65. WATER_IN_L and
		/// WATER_OUT_L at 66 and 67 are both left-facing.
		/// </summary>
		public const int RESKAIRO_HARVEST_WAIT_L	=29;
		public const int RESKAIRO_HARVEST_WAIT_R	=30;
		public const int RESKAIRO_HARVEST_WALK_L	=31;
		public const int RESKAIRO_HARVEST_WALK_R	=32;
		public const int RESKAIRO_HARVEST_WATER_L	=33;
		public const int RESKAIRO_HARVEST_WATER_R	=34;
		public const int RESKAIRO_MACHINE_WALK_L	=35;
		public const int RESKAIRO_MACHINE_WALK_R	=36;
		public const int RESKAIRO_SHOVEL_WAIT		=37;
		public const int RESKAIRO_SHOVEL_WALK_L		=38;
		public const int RESKAIRO_SHOVEL_WALK_R		=39;
		public const int RESKAIRO_SHOVEL_L			=40;
		public const int RESKAIRO_SHOVEL_R			=41;
		public const int RESKAIRO_MOVE_SMOKE		=42;
		public const int RESKAIRO_BRIRILIN_THEROW		=43;
		public const int RESKAIRO_BRIRILIN_FLY			=44;
		public const int RESKAIRO_ENERGY_CHARGE		=45;
		public const int RESKAIRO_ENERGY_WAVE		=46;
		public const int RESKAIRO_ENERGY_FACE		=47;
		public const int RESKAIRO_ENERGY_UNION		=48;
		public const int RESKAIRO_ENERGY_BULLET_0	=49;
		public const int RESKAIRO_ENERGY_BULLET_1	=50;
		public const int RESKAIRO_ENERGY_CHARGE_2	=51;
		public const int RESKAIRO_COLD				=52;
		public const int RESKAIRO_SLEEP				=53;
		public const int RESKAIRO_MONEY_WALK_L		=54;
		public const int RESKAIRO_MONEY_WALK_R		=55;
		public const int RESKAIRO_MONEY_SMILE		=56;
		public const int RESKAIRO_MONEY_THROW		=57;
		public const int RESKAIRO_MONEY				=58;
		public const int RESKAIRO_DOGEZA			=59;
		public const int RESKAIRO_DOGEZA_CANNON		=60;
		public const int RESKAIRO_DOGEZA_BULLET		=61;
		public const int RESKAIRO_NO_FACE			=62;
		public const int RESKAIRO_MORE_SLEEP		=63;
		public const int RESKAIRO_HARVEST_SLEEP_L	=64;
		public const int RESKAIRO_HARVEST_SLEEP_R	=65;
		public const int RESKAIRO_HARVEST_WATER_IN_L=66;
		public const int RESKAIRO_HARVEST_WATER_OUT_L=67;
		public const int RESKAIRO_REGENERATE_FACE	=68;
		public const int RESKAIRO_THUNDER_2			=69;
		public const int RESKAIRO_POWER_UP			=70;
		public const int RESKAIRO_SPEED_UP			=71;
		public const int RESKAIRO_AURA_UP			=72;
		public const int RESKAIRO_AURA_ATTACK		=73;
		public const int RESKAIRO_FRONT				=74;
		public const int RESKAIRO_FRONT_HAPPY		=75;
		public const int RESKAIRO_EVASION			=76;
		public const int RESKAIRO_FRONT_HAPPY_2		=77;
		public const int RESKAIRO_DANCE				=78;
		public const int RESKAIRO_L_RUN				=79;
		public const int RESKAIRO_ATTACK_2			=80;
		public const int RESKAIRO_ATTACK_3			=81;
		public const int RESKAIRO_EAT				=82;
		public const int RESKAIRO_KNOW_UP			=83;
		public const int RESKAIRO_SIT				=84;

		/*　特殊改タイ用リソースSEB用ID　*/
		public const int RESEXKAIRO_WAIT_L			=0;
		public const int RESEXKAIRO_WAIT_R			=1;
		public const int RESEXKAIRO_DEATH			=2;
		public const int RESEXKAIRO_DEATH_R			=3;
		/*　エフェクトリソースSEB用ID　*/
		public const int RESEFFECT_EXPLOSION_S		=0;
		public const int RESEFFECT_EXPLOSION_M		=1;
		public const int RESEFFECT_SMOKE			=2;
		public const int RESEFFECT_DESTRUCT			=3;
		public const int RESEFFECT_ACTION			=4;
		public const int RESEFFECT_HEAL				=5;
		public const int RESEFFECT_AURA				=6;
		public const int RESEFFECT_STATE_UP			=7;
		public const int RESEFFECT_LV_UP			=8;
		public const int RESEFFECT_CANGE_SMOKE		=9;
		public const int RESEFFECT_KIRAN			=10;
		public const int RESEFFECT_SATISFACTION		=11;
		public const int RESEFFECT_HEAL_2			=12;
		public const int RESEFFECT_GET_KNOW			=13;
		/*　バトル画面リソースSEB用ID　*/
		public const int RESBATTLE_WINDOW			=0;
		public const int RESBATTLE_SHIELD			=2;
		public const int RESBATTLE_E_SLEEP			=3;
		public const int RESBATTLE_E_VIRUS			=4;
		public const int RESBATTLE_SEARCH_BAR		=5;
		public const int RESBATTLE_SEARCHCHECK		=6;
		public const int RESBATTLE_SEARCH_MINI_BRIRILIN=7;
		public const int RESBATTLE_SEARCH_BRIRILIN		=8;
		public const int RESBATTLE_PATOROL_ICON		=9;
		public const int RESBATTLE_CASKET			=10;
		public const int RESBATTLE_DECIDE_BUTTON	=11;
		public const int RESBATTLE_MAIN_COMMAND		=12;
		public const int RESBATTLE_SUB_COMMAND		=13;
		public const int RESBATTLE_AURA_MATER		=16;
		public const int RESBATTLE_HP_MATER			=17;
		public const int RESBATTLE_COMMAND_ICON		=18;
		public const int RESBATTLE_SEB_WND_SIDE		=19;
		
		/*　3D背景ボード用リソースSEB用ID　*/
		public const int RESBATTLE_BG_SEB_GROUND	=0;
		public const int RESBATTLE_BG_SEB_SKY		=1;

		/*　サウンドリソースSEB用ID　*/
		public const int RES_SND_TITLE				= 0;
		public const int RES_SND_BATTLE_INTO_1		= 1;
		public const int RES_SND_BATTLE_1			= 2;
		public const int RES_SND_BATTLE_INTO_2		= 3;
		public const int RES_SND_BATTLE_2			= 4;
		public const int RES_SND_MAIN				= 5;
		public const int RES_SND_BOSS_BATTLE		= 6;
		public const int RES_SND_SE_00				= 7;
		public const int RES_SND_BATTLE_SE_0		= 8;
		public const int RES_SND_BATTLE_SE_1		= 9;
		public const int RES_SND_SE_LEVEL_UP		= 10;
		public const int RES_SND_SE_HAPPY			= 11;
		public const int RES_SND_SE_SAD				= 12;
		public const int RES_SND_SE_BATTLE_WIN		= 13;
		public const int RES_SND_SE_BATTLE_LOSE		= 14;
		public const int RES_SND_SE_EXPLOSION		= 15;
		public const int RES_SND_SE_TOTUGEKI		= 16; 
		public const int RES_SND_SE_COOPERATE		= 17;
		public const int RES_SND_SE_JUMP_KICK		= 18;
		public const int RES_SND_SE_THROW_FACE		= 19; 
		public const int RES_SND_SE_INSEKI			= 20; 
		public const int RES_SND_SE_KAMINARI_JUMP	= 21; 
		public const int RES_SND_SE_EXPLOSION_2		= 22; 
		public const int RES_SND_SE_HISSATU_1_1		= 23; 
		public const int RES_SND_SE_HISSATU_1_2		= 24; 
		public const int RES_SND_SE_HISSATU_2_1		= 25; 
		public const int RES_SND_SE_HISSATU_2_2		= 26; 
		public const int RES_SND_SE_HEAL			= 27; 
		public const int RES_SND_SE_KIRAN			= 28; 
		public const int RES_SND_SE_THROW			= 29; 
		public const int RES_SND_SE_CHARGE			= 30; 
		public const int RES_SND_SE_EVOLUTION		= 31; 
		public const int RES_SND_SE_AURA			= 32; 
		public const int RES_SND_SE_DEATH			= 33;
		public const int RES_SND_SE_PERFECT			= 34;
		public const int RES_SND_SE_BUILD_LV_UP		= 35;
		public const int RES_SND_SE_CREATE_MISS		= 36;
		public const int RES_SND_SE_WIN_2			= 37;
		/// <summary>
		/// RES_SND_ALL_NUM is one past the last sound ID (37), which makes 38 entries, so an array
		/// of this size has a slot for every sound ID.
		/// </summary>
		public const int RES_SND_ALL_NUM			= 38;
		
		/*　ソフトキー　*/
		public const int SOFT_NONE					=0;
		public const int SOFT_KETTEI				=1;
		public const int SOFT_SYURYOU				=2;
		public const int SOFT_MODORU				=3;
		public const int SOFT_HAI					=4;
		public const int SOFT_IIE					=5;
		public const int SOFT_KAKUNIN				=6;
		public const int SOFT_SAVE					=7;
		public const int SOFT_MENU					=8;
		public const int SOFT_SITE					=9;
		public const int SOFT_SPACE					=10;
		public const int SOFT_COLONY				=11;
		public const int SOFT_DESTRUCT				=12;
		public const int SOFT_HARVEST				=13;
		public const int SOFT_SETTEI				=14;
		public const int SOFT_NEXT_PAGE				=15;
		public const int SOFT_HAZUSU				=16;
		public const int SOFT_FORWARD				=17;
		public const int SOFT_SENTOU				=18;
		public const int SOFT_PLANET_LIST			=19;
		
		
		/*　文字列データ　*/
		public const int STR_COLONY_UPDATA		=0;
		public const int STR_COLONY_SPEED_UP	=1;
		public const int STR_COLONY_SHIELD_UP	=2;
		public const int STR_COLONY_CHANGE		=3;
		
		/// <summary>
		/// Each speaker name is paired with a negative index (-1, -2 or -3). An index from 0 upward
		/// is never one of these, so the speaker codes cannot clash with one. Only the third name
		/// is public; the first two can be read only inside this class.
		/// </summary>
		private const string operatorName	= "天の川ひつじ";
		public const int OPERATE_INDEX		= -1;
		private const string operatorKumax	= "森野ｸﾏｯｸｽ";
		public const int OPERATE_KUMAX		= -2;
		public const string operatorChinpan	= "修理業者";
		public const int OPERATE_CHINPAN	= -3;

		public const string knowPoint		= "知識ﾎﾟｲﾝﾄ";
		public const string knowStr_		= "教養";
		public const string satisfactionStr_	= "娯楽";
		
		/*　吹き出しデータ　*/
		public const int BALLOON_U		= 0;
		public const int BALLOON_V		= 1;
		public const int BALLOON_W		= 2;
		public const int BALLOON_H		= 3;
		
		/*　テロップスピード　*/
		public const int BTT_TELOP_SPEED_0	= 0;
		public const int BTT_TELOP_SPEED_1	= 1;
		public const int BTT_TELOP_SPEED_2	= 2;
		public const int BTT_TELOP_SPEED_MAX	= 3;
		
		// System save data
		public const int SYSSAVEP_END				= 0;
		public const int SYSSAVEI_VER				= 0;
		public const int SYSSAVEI_FLAG				= 1;
		public const int SYSSAVEI_DLCNT				= 2;
		public const int SYSSAVEI_BGM_LEVEL			= 3;
		public const int SYSSAVEI_SE_LEVEL			= 4;
		public const int SYSSAVEI_REGIST_WAIT		= 5;
		public const int SYSSAVEI_SAVE1_DATE		= 6;
		public const int SYSSAVEI_SAVE2_DATE		= 7;
		public const int SYSSAVEI_AUTO1_DATE		= 8;
		public const int SYSSAVEI_AUTO2_DATE		= 9;
		public const int SYSSAVEI_CURRENT_SAVE		= 10;
		public const int SYSSAVEI_OPEN_HIGHSPEED	= 11;	// 通信高速化のために追加
		public const int SYSSAVEI_SAVE_FLAG			= 12;	// 社長フェイスセーブフラグ
		public const int SYSSAVEI_ENDING_ALREADY	= 13;
		public const int SYSSAVEI_DRAW_QUALITY		= 14;	// 現在は 2-S3
		public const int SYSSAVEI_BATTLE_TELOP		= 15;
		public const int SYSSAVEI_SOFKO				= 16;
		public const int SYSSAVEI_SCREEN_ORIENTATION= 17;
		public const int SYSSAVEI_CURRENCY			= 18;
		public const int SYSSAVEI_PADMODE			= 19;
		public const int SYSSAVEI_END				= 20;
		public const int SYSSAVEL_HIGHSCORE			= 0;
		public const int SYSSAVEL_NET_HIGHSCORE		= 1;
		public const int SYSSAVEL_MONEY_HIGHSCORE	= 2;
		public const int SYSSAVEL_MONEY_NET_HIGHSCORE	= 3;
		public const int SYSSAVEL_END				= 4;
		/// <summary>
		/// This flag is bit 0, so it is tested with &amp; against a packed flag word. For example,
		/// 3 &amp; 1 is not 0, so the flag is set.
		/// </summary>
		public const int SYSSAVE_FLAG_RES_DOWNLOADED= 1;
		
		public const int SYSSAVES_HIGHSCORE_NAME	= 0;
		public const int SYSSAVES_MONEY_HIGHSCORE_NAME	= 1;
		public const int SYSSAVES_SAVE1_NAME		= 2;
		public const int SYSSAVES_SAVE2_NAME		= 3;
		public const int SYSSAVES_SAVE1_MONEY		= 4;
		public const int SYSSAVES_SAVE2_MONEY		= 5;
		public const int SYSSAVES_AUTO1_NAME		= 6;
		public const int SYSSAVES_AUTO2_NAME		= 7;
		public const int SYSSAVES_AUTO1_MONEY		= 8;
		public const int SYSSAVES_AUTO2_MONEY		= 9;
		public const int SYSSAVES_ERROR				= 10;
		public const int SYSSAVES_END				= 11;
		
		
		public const int SYSSAVEB_ITEM				= 0;
		public const int SYSSAVEB_EX_BRIRILIN_EXP		= 1;
		public const int SYSSAVEB_PLANET			= 2;
		public const int SYSSAVEB_ENEMY				= 3;
		public const int SYSSAVEB_CHAR				= 4;
		public const int SYSSAVEB_END				= 5;
		
		/*　マスタデータ総数　*/
		public const int DATA_CATEGORY			= 0;
		public const int DATA_CHARA				= 1;
		public const int DATA_CHIP				= 2;
		public const int DATA_EVENT				=3;
		public const int DATA_ITEM				= 4;
		public const int DATA_COUNTRY			= 5;
		public const int DATA_AREA				= 6;
		
		/*　プレイヤーセーブデータ　*/
		public const int SAVEP_EVENT_NUM		= 0;
		public const int SAVEP_END				= SAVEP_EVENT_NUM + 1;
		
		public const int SAVEI_YEAR						= 0;
		public const int SAVEI_MONTH					= 1;
		public const int SAVEI_WEEK						= 2;
		public const int SAVEI_TIME						= 3;
		public const int SAVEI_CURSOR_X					= 4;
		public const int SAVEI_CURSOR_Y					= 5;
		public const int SAVEI_END						= SAVEI_CURSOR_Y + 1;
		/*　惑星フラッグ　*/
		public const int FLAG_BROADCAST		= 1 << 0;
		public const int FLAG_MERCHANT		= 1 << 1;
		public const int FLAG_INVEST		= 1 << 2;
		public const int FLAG_GUIDEBOOK		= 1 << 3;
                
		/*　惑星状態　*/
		public const int PLANSTATE_READY	= 0;		// 計画中
		public const int PLANSTATE_EXEC		= 1;		// 作成中
		
		/// <summary>
		/// The player save has one long slot, money, so SAVEL_END works out to 1.
		/// </summary>
		public const int SAVEL_MONEY				= 0;
		public const int SAVEL_END					= SAVEL_MONEY + 1;
					
		/// <summary>
		/// The string slots run 0 to 5, and SAVES_END works out to 6.
		/// </summary>
		public const int SAVES_NAME					= 0;
		public const int SAVES_LODGING				= 1;
		public const int SAVES_GUIDE_POINTS			= 2;
		public const int SAVES_BODYS				= 3;
		public const int SAVES_BEST_EFFICACY		= 4;
		public const int SAVES_BEST_MOOD			= 5;
		public const int SAVES_END					= SAVES_BEST_MOOD + 1;
		
		/// <summary>
		/// The byte-block slots run 0 to 16. SAVEB_END is written as the literal 17, unlike the
		/// derived _END values above, so it must be raised by hand whenever a block is added.
		/// </summary>
		public const int SAVEB_PLAYER		= 0;
		public const int SAVEB_ITEM			= 1;
		public const int SAVEB_REQUEST		= 2;
		public const int SAVEB_PLANET		= 3;
		public const int SAVEB_SPACE_MAP	= 4;
		public const int SAVEB_COLONY_MAP	= 5;
		public const int SAVEB_HUMAN		= 6;
		public const int SAVEB_SKILL		= 7;
		public const int SAVEB_PLANT		= 8;
		public const int SAVEB_COMBI		= 9;
		public const int SAVEB_EXKAIRO		= 10;
		public const int SAVEB_ENEMY		= 11;
		public const int SAVEB_EVENT		= 12;
		public const int SAVEB_SEARCH_EVENT = 13;
		public const int SAVEB_BATTLE_EVENT = 14;
		public const int SAVEB_COMBI_2		= 15;
		public const int SAVEB_RESEARCH		= 16;
		public const int SAVEB_END			= 17;

		public const int DAY_SECOND 	= 36;
		public const int FRAME_TIME 	= 120;
		public const int ONE_DAY_WEEK	= 4;
		
		/*　矢印タイプ　*/
		public const int ARROW_TYPE_S	= 0;
		public const int ARROW_TYPE_M	= 1;
		public const int ARROW_TYPE_L	= 2;
		
		/*　移動矢印の種類　*/
		public const int MOVE_ARROW_LEFT	= 0;
		public const int MOVE_ARROW_RIGHT	= 1;
		public const int MOVE_ARROW_LR		= 2;
		public const int MOVE_ARROW_TOP		= 3;
		public const int MOVE_ARROW_DOWN	= 4;
		public const int MOVE_ARROW_TD		= 5;
		
		/*　ウィンドウ種類　*/
		public const int WINDOW_TYPE_NORMAL					= 0;
		public const int WINDOW_TYPE_TALK					= 1;
		public const int WINDOW_TYPE_INFO					= 2;
		public const int WINDOW_TYPE_INFO_ADD_SCROLLBAR		= 3;
		public const int WINDOW_TYPE_NEWS					= 4;
		public const int WINDOW_TYPE_ADD_SCROLLBAR			= 5;
		
		/*　サウンドタイプ　*/
		public const int SND_TYPE_BGM	= 0;
		public const int SND_TYPE_SE	= 1;
		
		/*  送信状態 */
		private const int SENDSTATE_WAIT		= 0;	// 送信待ち状態
		private const int SENDSTATE_CONNECTING	= 1;	// 送信接続中
		
		/*　ゲームオブジェクトデータ　*/
		public const int OBJ_TYPE_MAPCHIP	= 0;
		public const int OBJ_TYPE_PLANET	= 1;
		public const int OBJ_TYPE_COLONY	= 2;
		public const int OBJ_TYPE_HUMAN		= 3;
		public const int OBJ_TYPE_COM		= 4;
		public const int OBJ_TYPE_ENEMY		= 5;
		public const int OBJ_TYPE_FENCE		= 6;
		public const int OBJ_TYPE_GAME		= 7;
		public const int OBJ_TYPE_BRIRILIN		= 8;
		public const int OBJ_TYPE_PLANT_ICON= 9;	
		public const int OBJ_TYPE_MATER		= 10;
		public const int OBJ_TYPE_BALLOON	= 11;		
		public const int OBJ_TYPE_ADD_KNOW	= 12;
		/*　ゲームオブジェクト　*/
		public const int GOBJP_TYPE		= 0;	// GameObj型
		public const int GOBJP_ID		= 1;	// オブジェクトID
		public const int GOBJP_DEPTH	= 2;	// 表示深度
		public const int GOBJP_POS_X	= 3;	// Ｘ座標
		public const int GOBJP_POS_Y	= 4;	// Ｙ座標
		public const int GOBJP_SEB		= 5;	// SEBデータ
		public const int GOBJP_FRAME	= 6;	// フレーム
		public const int GOBJP_LAYER	= 7;	// 描画レイヤー
		public const int GOBJP_END		= 8;
		/*　ノードデータ　*/
		public const int NODE_COST		= 0;
		public const int NODE_HCOST		= 1;
		public const int NODE_X			= 2;
		public const int NODE_Y			= 3;
		public const int NODE_FROM_X	= 4;
		public const int NODE_FROM_Y	= 5;
		public const int NODE_FIX		= 6;
		public const int NODE_QUEUE		= 7;
		public const int NODE_END		= 8;

		/*　エフェクトデータ　*/
		public const int EFFECT_TYPE_ANIMSEB		= 0;
		public const int EFFECT_TYPE_ADD_MONOEY		= 1;
		public const int EFFECT_TYPE_ADD_FOOD		= 2;
		public const int EFFECT_TYPE_DAMAGE_NUM		= 3;
		public const int EFFECT_TYPE_HEAL_NUM		= 4;
		public const int EFFECT_TYPE_POP_ENEMY		= 5;
		
		/// <summary>
		/// These private field positions for one effect entry run 0 to 6, so an entry needs 7
		/// slots. Unlike GOBJP and NODE, no _END constant is declared for them.
		/// </summary>
		private const int EFFECT_TYPE	= 0;
		private const int EFFECT_SEB	= 1;
		private const int EFFECT_FRAME	= 2;
		private const int EFFECT_X		= 3;
		private const int EFFECT_Y		= 4;
		private const int EFFECT_ANCHOR	= 5;
		private const int EFFECT_POINT	= 6;

		private	const int	TOFF		= 1;
		private	const int	TOFF2		= 4;

		/// <summary>
		/// The damage effect is 0 when it applies to the player's side and 1 when it applies to an
		/// enemy.
		/// </summary>
		public const int DAMAGE_EFF_BRIRILIN	= 0;
		public const int DAMAGE_EFF_ENEMY	= 1;
		
		public const int	QUEUE_DISTANCE		= -5;
		
		/// <summary>
		/// The meter sizes are small, medium and large, numbered 0 to 2, in the same order as the
		/// arrow sizes.
		/// </summary>
		public const int	MATER_TYPE_S		= 0;
		public const int	MATER_TYPE_M		= 1;
		public const int	MATER_TYPE_L		= 2;
		
		private const int	BATTLE_TELOP_HEIGHT	= 16;
		
		// 戦闘予告効果
		private const int EFF_W = 48;
		private const int EFF_H = 40;
		/// <summary>
		/// The sub-cursor colour is 0 for blue and 1 for red.
		/// </summary>
		public const int SUB_CUR_COLOR_BLUE	= 0;
		public const int SUB_CUR_COLOR_RED	= 1;
		
		/// <summary>
		/// These experience adjustments are sbytes, so each stays between -128 and 127, and both
		/// start at 0.
		/// </summary>
		public sbyte adjustExp_ = 0;
		public sbyte adjustExpAndroid_ = 0;
		
		// 以下、使用メモリが大きく、通常ではフォーム切り替えと共に破壊するオブジェクト
		public BootForm frmBoot_;
		public TitleForm frmTitle_;
		public GameForm frmGame_;
		public BattleForm frmBattle_;
		public DebugForm frmDebug_;
		
		/// <summary>
		/// This field is static, so every AppData instance shares one current save slot. It starts
		/// at 0.
		/// </summary>
		public static int currentSaveSlot_ = 0;
		
		// 以下、使用メモリが大きいが、全フォームを通して単一インスタンスを維持する必要のあるもの
		
		public ResourceManager resCom_;
		public ResourceManager resChip_;
		public ResourceManager resGame_;
		public ResourceManager resBg_;
		public ResourceManager resSpace_;
		public ResourceManager resBody_;
		public ResourceManager resHead_;
		public ResourceManager resClient_;
		public ResourceManager resEnemy_;
		public ResourceManager resBririlin_;
		public ResourceManager resExBririlin_;
		public ResourceManager resEffect_;
		public ResourceManager resBattle_;
		public ResourceManager resBattleBg_;
		public ResourceManager resBattleObj_;
		public ResourceManager resSound_;
		
		/// <summary>
		/// These are the talk and news tables, held as arrays.
		/// </summary>
		public TalkData[] talkDat_;
		public News[] newsDat_;
		
		/// <summary>
		/// The map and the master-data tables. spaceChip_ is a jagged array, so each row is a
		/// separate array and can have its own length.
		/// </summary>
		public Map map_;
		public SpaceChip[][] spaceChip_;
		public Planet[] planetData_;
		public ChipModel[] chipModel_;
		public MapBlock[] mapBlock_;
		public Enemy[] enemyData_;
		public Motion[] motionData_;
		public Item[] itemData_;
		public Character[] charData_;
		public Plant[] plantdata_;
		public Request[] reqestData_;
		public EnemyGroup[] eneGroupData_;
		public Skill[] skillList_;
		public ExBririlin[] exBririlin_;
		public FixEvent[] fixEvent_;
		public string[] helpStr_;
		public BattleEvent[] battleEvent_;
		public SearchEvent[] searchEvent_;
		public Research[] researchDat_;
		
		public string[] clientName_;
		public int[] clientImgID_;
		public string[] strList_;
		/// <summary>
		/// balloonData_ is a jagged int array: one inner array per balloon.
		/// </summary>
		public int[][] balloonData_;
		public string[] balloonStr_;
		
		public Player player_;
		public int[] dialogType_;
		public string[] dialogText_;
		
		/// <summary>
		/// battleGetPoint_ is a java.util.Vector, which is a growable list of untyped objects, so
		/// each element read back must be cast to its real type.
		/// </summary>
		public Vector battleGetPoint_;
		public int[] battleInitLinePos_;
		
		/// <summary>
		/// The camera target position starts at (0, 0).
		/// </summary>
		public int	moveCameraGoalX	= 0;
		public int	moveCameraGoalY	= 0;
		
		public bool autoBattleFlag_;
		/// <summary>
		/// sysSave_ holds the system save, and save_ holds the active player save. save_ stays null
		/// until a player save is set, so it must be checked before use.
		/// </summary>
		public Property sysSave_;
		public Property save_ = null;

		/// <summary>
		/// This flag is false until set.
		/// </summary>
		public bool offScreenMode_ = false;	// オフスクリーンを利用するかどうかのフラグ
		
		public int[] evMessageType_;
		public string[] evMessage_;
		public int[] evMessageSEID_;
		public string platform_;		// アプリが動作している機体（CPU）のプラットフォーム PC/CONSOLE/iPhone/Android
		public bool alphaRectPossible_;	// アルファ値によるマスク描画が可能かどうか
		
		/// <summary>
		/// strTable_ is an untyped java.util.Vector, so its strings must be cast when they are
		/// read.
		/// </summary>
		public Vector strTable_;		// テーブルから取得した任意項目記載の文字列の一時保管用
		
		/// <summary>
		/// These arrow frame counters are static, so they are shared by every instance and keep
		/// their values from one form to the next.
		/// </summary>
		public static int moveArrowLRCount_;
		public static int moveArrowTDCount_;
		private static int winLRArrowFrame_;
		/// <summary>
		/// sendState_ is never given an initial value, so it starts at 0, the value of
		/// SENDSTATE_WAIT.
		/// </summary>
		private int	sendState_;
		
		/// <summary>
		/// Both sort counters start at 0.
		/// </summary>
		public int ZsortCount_ = 0;
		public int maxSortNum_ = 0;
		
		private static int fingerSelectArrowCount_;
		private bool throwBattleTelop_;
		private bool battleTelopDelete_;
		/// <summary>
		/// The camera shake is held as an angle, a strength and a vertical offset, all starting at
		/// 0. Only the offset is public.
		/// </summary>
		private int cameraShakeAngle_;
		private int cameraShakePow_;
		public int cameraShakePosY_;
		/// <summary>
		/// effectMap_ stays null except while an effect is active, so any read must handle null.
		/// </summary>
		public Vector effectMap_ = null;		// 効果中のみ生成されるクラス。戦闘が終わったら消滅する
		/// <summary>
		/// The effect wait counter starts at 0.
		/// </summary>
		private int effWait_ = 0;
		private int colonyFrame_;
		
		/// <summary>
		/// The off-screen work area is null until it is created.
		/// </summary>
		public Offscreen gameOffScreen_ = null;	// オフスクリーンの作業領域
		/// <summary>
		/// A bool field, so it starts as false.
		/// </summary>
		public bool trialEndFlag_;
	}
}
