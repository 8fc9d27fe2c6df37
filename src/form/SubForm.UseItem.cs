/*
 * Runs a small modal window whose behaviour is fixed by a type code at construction, with Process
 * and Draw dispatching on type_ to per-type handlers. Item use lists owned items that can change a
 * map chip's four stats. Once one is chosen, useItemStep_ steps through an animated sequence: it
 * reveals the computed deltas, may detect a plant find or a block level-up, and writes the new
 * stats back to the chip when the player continues. The combination book keeps one cursor per tab,
 * and the research result window draws an animation before its outcome text. Draw reads arrays
 * that Process fills on selection, so Process must run first each frame.
 */
using UnityEngine;
using java.util;
using bririlin.unity.util;
using bririlin.unity.lib;
using bririlin.unity.ui;
using data;
using main;
using game;
using bririlin.common.cfg;
using bririlin.unity.graph;
using surface;
using util;

namespace form {
	public partial class SubForm : MyFormBase {
		/// <summary>
		/// Top-level phase shared by processing and drawing: 0 is list selection for item use and 1
		/// runs the useItemStep_ sequence. The research result window draws its animation while the
		/// value is below 2.
		/// </summary>
		public	int						winExeState_;
		public const int				TYPE_PLANET_LIST	= 20;
		public const int				TYPE_OPEN_PLANET	= 48;
		public const int				TYPE_SAVE_MENU		= 53;
		public const int				TYPE_MOVE_CAMERA	= 55;
		public const int				TYPE_DIALOG_2		= 56;
		public const int				TYPE_CHECK_HUMAN	= 39;
		public const int				TYPE_RESEARCH_END	= 40;
		public const int				TYPE_USE_ITEM		= 41;
		public const int				TYPE_COMBI_BOOK		= 42;
		/// <summary>
		/// Static shortcuts that every constructor call overwrites. The static factories only read
		/// them after creating their own instance.
		/// </summary>
		static AppData	ap_;
		static bririlin.unity.ui.Canvas gc_;

		/// <summary>
		/// Scratch integers sized by the constructor. Item use keeps the selected index in [0] and
		/// the first visible row in [1]; the combination book keeps the current tab in [0].
		/// </summary>
		int[]							workInts_;
		MapChip							workChip_;
		Vector							workVec_;
		Counter							workBlink_;
		/// <summary>
		/// Per-stat indicator counters: step 2 sets a counter to 20 for each stat that changes, and
		/// step 3 moves them back toward zero one per frame.
		/// </summary>
		int[]							useItemUpDown_;
		int[]							useItemUpDownOrg_;
		int								useItemStep_;
		int								useItemPos_;
		int								useItemFrame_;
		/// <summary>
		/// Final per-stat deltas after the effect ratio, the special-success clamp and the
		/// attribute combination have been applied. For index 0, running cost, a drop counts as the
		/// good direction.
		/// </summary>
		int[]							useItemAddPoint_;
		/// <summary>
		/// Working copy of the chip's running cost, look price, satisfaction and knowledge, in that
		/// order; it is stored on the chip only in step 4.
		/// </summary>
		int[]							useItemPoint_;
		/// <summary>
		/// Null unless the character animation runs. [0] is a phase that grows by 157 per frame and
		/// wraps to 0 after passing 4096, and [1] becomes 1 after the first wrap.
		/// </summary>
		int[]							useItemBririlin_;
		int								useItemNextLv_;
		int								useItemWait_;
		int								useItemNoneFrame_;
		bool							useItemLvUpBlock_;
		/// <summary>
		/// Chip stats from before the item was used, put back after a level-up rebuilds the chip.
		/// </summary>
		int[]							useItemOldParam_;
		/// <summary>
		/// Index into plantdata_ of a found plant, or int.MinValue when nothing was found.
		/// </summary>
		int								useItemFindSeed_;
		int								useItemStateUpBuildFontHeight_;
		string							useItemStateUpBuildStr_;
		bool							useItemUpParamFlag_;
		bool							useItemBuildLvUp_;
		bool							useItemNoEffect_;
		bool							useItemDaiseikou_;
		Counter							useItemdaiseikouBlink_;
		public bool						active_;
		string							useItemStr_;
		int								type_;
		data.Item						workItem_;
		Research						workResearch_;
		Human							workHuman_;
		Vector2D						resEndPos_;
		int[]							resEndShopUp_;
		int[]							resEndOffy_;
		int[]							resEndStateUp_;
		int[]							resEndDrawStateUp_;
		int[]							resEndStateUpOffY_;
		bool							resEndFailed_;


		/// <summary>
		/// Also refreshes the static ap_ and gc_ from AppData.instance_, so later static factories
		/// see the current instance.
		/// </summary>
		public SubForm(int type, int workNum) {
			type_		= type;
			workInts_	= new int[workNum];
			active_		= true;
			ap_			= AppData.instance_;
			gc_			= ap_.gc_;
		}

		/// <summary>
		/// Returns true for type codes it has no case for, and otherwise whatever that type's
		/// handler returns.
		/// </summary>
		public override bool Process() {
			switch (type_) {
				case TYPE_USE_ITEM:		return ProUseItem();
				case TYPE_COMBI_BOOK:	return ProCombiBook();
				case TYPE_CHECK_HUMAN:	return ProCheckHuman();
				case TYPE_RESEARCH_END:	return ProResearchEnd();
			}
			return true;
		}

		public override void Draw(Graphics g) {
			switch (type_) {
				case TYPE_USE_ITEM:		DrawUseItem(g);		break;
				case TYPE_COMBI_BOOK:	DrawCombiBook(g);	break;
				case TYPE_CHECK_HUMAN:	DrawCheckHuman(g);	break;
				case TYPE_RESEARCH_END:	DrawResearchEnd(g);	break;
			}
		}

		/// <summary>The items with an add on any of the four stats and at least one left, in itemData_ order.</summary>
		public static SubForm CreateUseItem(MapChip chip) {
			// Two work ints: the selected index and the scroll top of the six-row list.
			SubForm form	= new SubForm(TYPE_USE_ITEM, 2);
			form.workChip_	= chip;
			form.workVec_	= new Vector();
			foreach (data.Item item in ap_.itemData_) {
				// An item qualifies when any of its four adds is nonzero; the adds are later
				// matched to the chip stats in this same order.
				bool add	= item.itemAddCost_ != 0 || item.itemlookPrice_ != 0 || item.itemAddSatisfaction_ != 0 || item.itemAddKnow_ != 0;
				if (add && 0 < item.GetHaveNum()) form.workVec_.AddElement(item);
			}
			return form;
		}

		bool ProUseItem() {
			// With nothing to use, the window closes on its first frame.
			if (workVec_.Size() <= 0) return Pop();

			if (winExeState_ == 0) {
				//ソフトキー設定
				SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
				if (ap_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					ap_.frmGame_.ResetOffscreen();
					return Pop();
				}
				//カーソル操作
				int[] ret = AppData.ScrollControl(workInts_[0], workInts_[1], workVec_.Size(), 6, false);
				workInts_[0] = ret[0];
				workInts_[1] = ret[1];
				//決定
				if (gc_.CheckKeyPulse(Canvas.KEY_SELECT) && workChip_ != null) {
					data.Item item = (data.Item)workVec_.ElementAt(workInts_[0]);
					if (0 < item.GetHaveNum()) {
						useItemdaiseikouBlink_	= null;
						useItemNoEffect_		= false;
						useItemBuildLvUp_		= false;
						item.newFlag_			= 1;
						// The item is consumed on selection, before its effect is known.
						item.AddNum(-1);
						useItemStr_				= string.Empty;
						useItemFindSeed_		= int.MinValue;
						useItemStep_			= 0;
						useItemLvUpBlock_		= false;
						useItemStateUpBuildFontHeight_ = 20;
						useItemStateUpBuildStr_ = string.Empty;
						int[] itemAdd = new int[] { item.itemAddCost_, item.itemlookPrice_, item.itemAddSatisfaction_, item.itemAddKnow_};
						useItemPoint_			= new int[] { workChip_.runningCost_, workChip_.lookPrice_, workChip_.satisfaction_, workChip_.knowledge_};
						useItemOldParam_		= new int[useItemPoint_.Length];
						for (int i = 0; i < useItemPoint_.Length; i++) {
							useItemOldParam_[i] = useItemPoint_[i];
							// An add that would leave a stat at zero or below is dropped, not
							// clamped: with a cost of 30 and an add of -30, the add becomes 0.
							if (useItemPoint_[i] + itemAdd[i] <= 0) {
								itemAdd[i] = 0;
							}
						}
						useItemUpDownOrg_		= new int[4];
						useItemUpDown_			= new int[4];
						useItemPos_				= 0;
						useItemFrame_			= 0;
						workBlink_				= new Counter(10);
						workBlink_.SetFlag(false);
						useItemAddPoint_		= new int[4];
						// effect[0] is a percentage applied to every add, and effect[1] equal to
						// zero marks the special success held in useItemDaiseikou_.
						int [] effect			= workChip_.GetItemEffectRatio(item.ID_);
						useItemDaiseikou_		= effect[1] == 0;
						if (useItemDaiseikou_) {
							useItemdaiseikouBlink_ = new Counter(10);
						}
						// Counts uses of this item on the chip, capped at 99; the plant scripts
						// are checked against these counts.
						workChip_.itemUseNum_[item.ID_]++;
						if (99 < workChip_.itemUseNum_[item.ID_]) {
							workChip_.itemUseNum_[item.ID_] = 99;
						}
						useItemUpParamFlag_		= false;
						int combi				= item.CheckCombi(workChip_.GetMapBlock().attribute_);
						for (int i = 0; i < useItemAddPoint_.Length; i++) {
							// Integer division truncates toward zero, so an add of 15 at 50
							// percent gives 7, and -15 gives -7.
							useItemAddPoint_[i] = itemAdd[i] * effect[0] / 100;
							//代整剤の場合
							if (useItemDaiseikou_) {
								// On special success only good directions survive: a cost rise or
								// a drop in any other stat becomes zero.
								if (i != 0 && useItemAddPoint_[i] < 0) useItemAddPoint_[i] = 0;
								if (i == 0 && 0 < useItemAddPoint_[i]) useItemAddPoint_[i] = 0;
							}
							// combi 0 favours the item: good changes double and bad changes halve,
							// while combi 2 does the reverse. Satisfaction +10 becomes +20 under
							// combi 0 and +5 under combi 2, and a cost of -10 becomes -20 under
							// combi 0. Other combi values leave the add unchanged.
							if (combi == 0) {
								if (i != 0) {
									if (0 < useItemAddPoint_[i]) useItemAddPoint_[i] *= 2;
									if (useItemAddPoint_[i] < 0) useItemAddPoint_[i] /= 2;
								} else {
									if (0 < useItemAddPoint_[i]) useItemAddPoint_[i] /= 2;
									if (useItemAddPoint_[i] < 0) useItemAddPoint_[i] *= 2;
								}
							}
							if (combi == 2) {
								if (i != 0 ) {
									if (0 < useItemAddPoint_[i]) useItemAddPoint_[i] /= 2;
									if (useItemAddPoint_[i] < 0) useItemAddPoint_[i] *= 2;
								} else {
									if (0 < useItemAddPoint_[i]) useItemAddPoint_[i] *= 2;
									if (useItemAddPoint_[i] < 0) useItemAddPoint_[i] /= 2;
								}
							}
							// エフェクトを発動するかどうかの判定
							if ( !useItemUpParamFlag_ ) {
								if (i == 0 && useItemAddPoint_[i] < 0) {
									useItemUpParamFlag_ = true;
								} else if (i != 0 && 0 < useItemAddPoint_[i]) {
									useItemUpParamFlag_ = true;
								}
							}
						}
						useItemBririlin_			= null;
						// Rewinds the character animation before the sequence starts.
						ap_.resBririlin_.seb[AppData.RESKAIRO_FRONT_HAPPY_2].SetCurFrame(0);
						//ソフトキー設定
						SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_NONE], null, null);

						// Enters the sequence at step 0; the list is not polled again until a
						// later step resets this to 0.
						winExeState_			= 1;
						Refresh(true);
					}
				}
			} else if (winExeState_ == 1) {
				//かいろくん
				if (useItemBririlin_ != null) {
					useItemBririlin_[0] += 157;
					if (4096 < useItemBririlin_[0]) {
						useItemBririlin_[0] = 0;
						useItemBririlin_[1] = 1;
					}
				}
				// A select press skips the current step's animation.
				bool next				= gc_.CheckKeyPulse(Canvas.KEY_SELECT);
				//パネル出現
				if (useItemStep_ == 0) {
					// The panel eases from 0 to 84 over 40 frames and holds until frame 51, unless
					// skipped.
					int maxNum			= 40;
					useItemFrame_++;
					if (useItemFrame_ < maxNum - 1) {
						useItemPos_		= Graph.Easing(0, 84, maxNum, useItemFrame_, 100);
					}
					if (maxNum + 10 < useItemFrame_ || next) {
						useItemPos_ = 84;
						useItemStep_ = 1;
						useItemFrame_ = 0;
					}
					//オブジェクト転がり
				} else if (useItemStep_ == 1) {
					// Waits one full loop of the effect animation, because the frame wraps to 0
					// after GetMaxFrame frames.
					useItemFrame_		= (useItemFrame_ + 1) % ap_.resEffect_.seb[AppData.RESEFFECT_KIRAN].GetMaxFrame();
					if (useItemFrame_ == 0 || next) {
						int TYPE_NO_EFFECT		= 0;
						int TYPE_NORMAL_EFFECT	= 1;
						int TYPE_FIND_PLANT		= 2;
						int effectType			= TYPE_NO_EFFECT;
						useItemFindSeed_		= int.MinValue;
						//エフェクトを何もしない
						for (int i = 0; i < useItemAddPoint_.Length; i++) {
							// Any nonzero add means a normal effect. Only when every add is zero
							// are the plant and miss branches tried.
							if (useItemAddPoint_[i] != 0) {
								effectType		= TYPE_NORMAL_EFFECT;
							}
						}
						//効果がないから植物判定
						if (effectType == TYPE_NO_EFFECT) {
							//植物用惑星かチェック
							if (workChip_.GetMapBlock().attribute_ == 6) {
								// Only attribute 6 blocks look for plants, and the first plant
								// whose script matches the chip's use counts is taken.
								for (int i = 0; i < ap_.plantdata_.Length; i++) {
									if (ap_.plantdata_[i].CheckScript(workChip_.itemUseNum_)) {
										useItemStr_		= LT("<0>を発見した", ap_.plantdata_[i].name_);
										useItemFindSeed_ = i;
										effectType		= TYPE_FIND_PLANT;
										break;
									}
								}
							}
							//植物使用判定
							if (effectType == TYPE_FIND_PLANT) {
								// A find on the zero-change path jumps straight to step 9 with the
								// special success cleared and no numbers applied.
								useItemDaiseikou_		= false;
								useItemPos_				= 0;
								useItemFrame_			= 0;
								useItemStep_			= 9;
								return true;
							}
							//ハズレ判定
							else if (effectType == TYPE_NO_EFFECT) {
								// With no change and no find, the miss counter runs from 20 in
								// step 8, then step 4 waits for the player.
								useItemNoEffect_		= true;
								useItemNoneFrame_		= 20;
								useItemStep_			= 8;
								return true;
							}
						}

						useItemStep_	= 2;
						useItemFrame_	= 10;
					}
				} else if (useItemStep_ == 2) {
					//説明エリア
					workBlink_.BlinkCount();
					// The deltas apply once the blink counter has passed more than three times, or
					// on a skip.
					if (3 < workBlink_.GetBlinkPassCount() || next) {
						//数値描画
						for (int i = 0; i < useItemAddPoint_.Length; i++) {
							useItemPoint_[i]				+= useItemAddPoint_[i];
							// Adds that would end at zero or below were dropped earlier, but the
							// combination can still push a stat under zero. Satisfaction 10 with
							// an add of -8 passes that check, becomes -16 under combi 2, and ends
							// at 0 here.
							if (useItemPoint_[i] < 0) useItemPoint_[i] = 0;
							if (useItemAddPoint_[i] == 0) continue;
							useItemUpDown_[i]				= 20;
						}
						//効果音
						if (useItemUpParamFlag_) {
							ap_.PlaySe(AppData.RES_SND_SE_KIRAN);
						}
						useItemStep_	= 3;
					}
				} else if (useItemStep_ == 3) {
					//アイテムの数値が消える
					int addNum		= 1;
					bool end		= true;
					// The step ends once every counter is zero.
					for (int i = 0; i < useItemUpDown_.Length; i++) {
						if (useItemUpDown_[i] == 0) continue;
						end = false;
						if (0 < useItemUpDown_[i]) {
							useItemUpDown_[i] -= addNum;
							useItemUpDownOrg_[i] -= addNum;
						} else {
							useItemUpDown_[i] += addNum;
							useItemUpDownOrg_[i] += addNum;
						}	
					}
					if (end || next) {
						for (int i = 0; i < useItemUpDown_.Length; i++) {
							useItemUpDown_[i]				= 0;
							useItemUpDownOrg_[i]			= 20;
						}
						// Step 4, waiting to close, is the default; a plant find or a level-up
						// below replaces it.
						useItemStep_	= 4;
						//発見判定
						if (workChip_.GetMapBlock().attribute_ == 6) {
							for (int i = 0; i < ap_.plantdata_.Length; i++) {
								if (ap_.plantdata_[i].CheckScript(workChip_.itemUseNum_)) {
									useItemStr_	= LT("<0>を発見した", ap_.plantdata_[i].name_);
									useItemFindSeed_	= i;
									ap_.PlaySe(AppData.RES_SND_SE_BUILD_LV_UP);
									useItemPos_			= 0;
									useItemFrame_		= 0;
									useItemStep_		= 9;
									return true;
								}
							}
						}
						//アイテム使用後効果のチェック
						int[][] upBlockScript			= workChip_.GetMapBlock().lvUpScript_;
						if (upBlockScript.Length != 0) {
							int[] workPoint				= new int[4];
							int resultLv				= int.MinValue;
							for (int i = 0; i < useItemAddPoint_.Length; i++) {
								workPoint[i]			+= useItemPoint_[i];
								if (workPoint[i] < 0) workPoint[i] = 0;
								if (Config.DEBUG) Log.Info("i=" + i + "point=" + workPoint[i]);
								for (int ii = 0; ii < upBlockScript.Length; ii++) {
									int[] row			= upBlockScript[ii];
									if (row[0] == i && row[1] <= workPoint[i]) {
										resultLv		= row[2];
										break;
									}
								}
								if (resultLv != int.MinValue) break;
							}
							if (Config.DEBUG) Log.Info("nextLv=" + resultLv);
							// A chosen level goes through the level-up animation in step 5 before
							// the stats are written back.
							if (resultLv != int.MinValue) {
								useItemBuildLvUp_		= true;
								useItemWait_			= 10;
								useItemFrame_			= 0;
								useItemNextLv_			= resultLv;
								useItemStep_			= 5;
							}
						}
					}
				} else if (useItemStep_ == 4) {
					//ソフトキー
					SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
					//続ける
					if (next || ap_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
						// Stores the working stats on the chip. After a level-up, they overwrite
						// the old stats that step 5 put back on the rebuilt chip.
						workChip_.runningCost_			= useItemPoint_[0];
						workChip_.lookPrice_			= useItemPoint_[1];
						workChip_.satisfaction_			= useItemPoint_[2];
						workChip_.knowledge_			= useItemPoint_[3];
						//植物発見済
						if (useItemFindSeed_ != int.MinValue) {
							// A findFlag_ of 0 marks the plant as found, the same value
							// CreateCombiBook treats as known for items.
							ap_.plantdata_[useItemFindSeed_].findFlag_ = 0;
						}
						//惑星見学街チュートリアルチェック
						if (useItemBuildLvUp_) {
							// These tutorials start by attribute and outcome, and active_ is
							// cleared whenever ExeTutorial reports that one ran.
							if (workChip_.GetMapBlock().attribute_ == 5 && ap_.ExeTutorial(35)) {
								active_	= false;
							}
							if (workChip_.GetMapBlock().attribute_ == 1 && ap_.ExeTutorial(36)) {
								active_	= false;
							}
						}
						if (useItemNoEffect_ && ap_.ExeTutorial(48)) {
							active_ = false;
						}
						MapBlock mb = workChip_.GetMapBlock();
						// Level-12 attribute 5 blocks with ids 32, 35 or 38 clear active_ and call
						// their tutorial whatever ExeTutorial returns.
						if ( mb.attribute_ == 5 && mb.Lv_ == 12 ) {
							if ( mb.id_ == 32 ) {
								active_	= false;
								ap_.ExeTutorial( 56 );
							}
							if ( mb.id_ == 35 ) {
								active_	= false;
								ap_.ExeTutorial( 55 );
							}
							if ( mb.id_ == 38 ) {
								active_	= false;
								ap_.ExeTutorial( 57 );
							}
						}
						// Returns to the list. workVec_ is not rebuilt, so a used-up item stays
						// listed with zero and is ignored by the count check at selection.
						winExeState_					= 0;
					}
				} else if (useItemStep_ == 5) {
					//レベルアップ動画
					useItemFrame_					= (useItemFrame_ + 1) % ap_.resGame_.seb[AppData.RESGAME_SEB_BUILD_LV_UP].GetMaxFrame();
					if (useItemFrame_ == 0 || next) {
						ap_.PlaySe(AppData.RES_SND_SE_BUILD_LV_UP);
						// Changing blockIndex_ makes GetMapBlock return the new block. Each cell
						// of its footprint, counted from the anchor ax_, ay_, is then set up with
						// the matching part of the block.
						workChip_.blockIndex_		= useItemNextLv_;
						MapBlock block				= workChip_.GetMapBlock();
						useItemStr_					= block.name_;
						useItemPos_					= 0;
						int ax						= workChip_.ax_;
						int ay						= workChip_.ay_;
						// The use counts are copied before the cells are set up and copied back
						// afterwards, as are the pre-item stats, so the anchor chip keeps them.
						byte[] prevUseNum			= new byte[workChip_.itemUseNum_.Length];
						for (int i = 0; i < prevUseNum.Length; i++) {
							prevUseNum[i]			= workChip_.itemUseNum_[i];
						}
						for (int y = 0; y < workChip_.GetMapBlock().GetHeight(); y++) {
							for (int x = 0; x < workChip_.GetMapBlock().GetWidth(); x++) {
								if (x == 0 && y == 0) {
									workChip_.Setup(ap_.map_, block.block_[y][x]);
									workChip_.blockIndex_	= block.id_;
								} else {
									ap_.map_.mapChip_[ay + y][ax + x].blockIndex_	= block.id_;
									ap_.map_.mapChip_[ay + y][ax + x].Setup(ap_.map_, block.block_[y][x]);
								}
							}
						}
						//パラメータを元に戻す
						workChip_.runningCost_		= useItemOldParam_[0];
						workChip_.lookPrice_		= useItemOldParam_[1];
						workChip_.satisfaction_		= useItemOldParam_[2];
						workChip_.knowledge_		= useItemOldParam_[3];
						for (int i = 0; i < prevUseNum.Length; i++) {
							workChip_.itemUseNum_[i]	= prevUseNum[i];
						}
						MapBlock stateMB			= workChip_.GetMapBlock();
						useItemStateUpBuildFontHeight_ = 20;
						// Attribute 5 reports home capacity and attribute 1 the weekly creation
						// maximum; for other attributes the text stays empty and is not drawn.
						if (stateMB.attribute_ == 5) {
							useItemStateUpBuildStr_		= LT("住めるｶｲﾛくんの数が <co=25,25,255><0></co>体に増えた", stateMB.homeCapacity_);
						}
						if (stateMB.attribute_ == 1) {
							useItemStateUpBuildStr_		= LT("1週間の生産体数が <co=25,25,255><0></co>体に増えた", stateMB.createMax_);
						}
						//かいろくんの出現判定
						bool result					= false;
						// Any cost drop or any positive add, a cost rise included, turns on the
						// character animation.
						for (int i = 0; i < useItemAddPoint_.Length; i++) {
							if (useItemAddPoint_[i] == 0) continue;
							if (i == 0 && useItemAddPoint_[i] < 0) result = true;
							else if (0 < useItemAddPoint_[i]) result = true; 
						}
						if (result) {
							useItemBririlin_			= new int[2];
						}
						useItemStep_				= 6;
					}
				} else if (useItemStep_ == 6) {
					//レベルアップメッセージエリア出現
					useItemLvUpBlock_				= true;
					// The message area eases to 59 over 40 frames, then step 10 runs.
					int maxNum						= 40;
					useItemFrame_++;
					if (useItemFrame_ < maxNum - 1) {
						useItemPos_					= Graph.Easing(0, 59, maxNum, useItemFrame_, 100);
					}
					if (maxNum + 10 < useItemFrame_ || next) {
						useItemPos_					= 59;
						useItemStep_				= 10;
						useItemFrame_				= 0;
					}
				} else if (useItemStep_ == 7) {
					//ソフトキー
					SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);					
					//続ける
					if (gc_.CheckKeyPulse(Canvas.KEY_SELECT) || ap_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
						winExeState_					= 0;
					}
				} else if (useItemStep_ == 8) {
					//ハズレ文字出現
					useItemNoneFrame_--;
					if (useItemNoneFrame_ < -20 || next) {
						useItemNoneFrame_				= -20;
						useItemStep_					= 4;
					}
				} else if (useItemStep_ == 9) {
					//植物発見出現
					useItemLvUpBlock_				= true;
					int maxNum						= 40;
					useItemFrame_++;
					if (useItemFrame_ < maxNum - 1) {
						useItemPos_					= Graph.Easing(0, 59, maxNum, useItemFrame_, 100);
					}
					// The character starts after frame 40 if it is not already running. Because &&
					// binds before ||, a skip replaces any existing array.
					if (maxNum < useItemFrame_ && useItemBririlin_ == null || next) {
						useItemBririlin_					= new int[2];
					}
					if (maxNum + 10 < useItemFrame_ || next) {
						useItemPos_					= 59;
						useItemStep_				= 4;
						useItemFrame_				= 0;
					}
				} else if (useItemStep_ == 10) {
					//レベルアップメッセージアップ
					if (useItemStateUpBuildFontHeight_ == 20 || next) {
						ap_.PlaySe(AppData.RES_SND_SE_KIRAN);
					}
					useItemStateUpBuildFontHeight_--;
					if (useItemStateUpBuildFontHeight_ < -40 || next) {
						useItemStateUpBuildFontHeight_	= -40;
						useItemStep_					= 4;
					}
				}
			}
			return true;
		}

		void DrawUseItem(Graphics g) {
			// The title is the target block's name. State 0 draws the list, and any other state
			// draws the stats, their deltas and the result lines.
			AppData.DrawWindow(g, -1, workChip_.GetMapBlock().name_, 222, 200, 0, true, false);
			g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
			if (winExeState_ == 0) {
				for (int i = workInts_[1]; i < workInts_[1] + 6 && i < workVec_.Size(); i++) {
					data.Item item	= (data.Item)workVec_.ElementAt(i);
					// Rows are 18 pixels apart from y 28, offset by the scroll top, and the
					// selected row gets the highlight.
					int y			= 28 + (i - workInts_[1]) * 18;
					if (i == workInts_[0]) AppData.DrawRectFinger(g, true, 12, y - 2, 198, 17, 3);
					g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
					g.DrawString(item.name_, 20, y);
					g.DrawString(LT("<0>個", AppData.CommaSeparate(item.GetHaveNum())), 206, y, 4);
				}
				return;
			}
			// The label order matches useItemPoint_ and useItemAddPoint_.
			string[] label	= { "運営費", "見学料", "満足", "知識" };
			for (int i = 0; i < label.Length; i++) {
				int y		= 28 + i * 18;
				g.DrawString(label[i], 20, y);
				g.DrawString(AppData.CommaSeparate(useItemPoint_[i]), 150, y, 4);
				// Positive deltas get an explicit plus, while negatives already carry their minus.
				if (useItemAddPoint_[i] != 0) g.DrawString((0 < useItemAddPoint_[i] ? "+" : "") + useItemAddPoint_[i], 206, y, 4);
			}
			if (useItemDaiseikou_) g.DrawString("大成功", 111, 104, 2);
			if (useItemNoEffect_) g.DrawString("効果がなかった", 111, 122, 2);
			if (0 < StringEx.Length(useItemStr_)) g.DrawString(useItemStr_, 111, 140, 2);
			if (0 < StringEx.Length(useItemStateUpBuildStr_)) g.DrawString(useItemStateUpBuildStr_, 111, 158, 2);
		}

		/// <summary>The book's tabs: the known shop goods, the known materials, the creatures the player has.</summary>
		public static SubForm CreateCombiBook() {
			// Each tab is an object array: [0] is a one-element int flag (0 for the two item tabs,
			// 1 for the creature tab), [1] the entries, [2] a cursor and scroll pair, and [3] the
			// title.
			SubForm form	= new SubForm(TYPE_COMBI_BOOK, 1);
			Vector shop		= new Vector();
			Vector mater	= new Vector();
			Vector bririlin	= new Vector();
			foreach (data.Item item in ap_.itemData_) {
				// Items with a nonzero findFlag_ are left out. Type 4 goes to the first tab, type
				// 5 to the second, and other types appear in no tab.
				if (item.findFlag_ != 0) continue;
				if (item.type_ == 4) shop.AddElement(item);
				if (item.type_ == 5) mater.AddElement(item);
			}
			foreach (ExBririlin ex in ap_.exBririlin_) {
				if (0 < ex.GetNum()) bririlin.AddElement(ex);
			}
			form.workVec_	= new Vector();
			form.workVec_.AddElement(new object[] { new int[] { 0 }, shop, new int[2], "商品" });
			form.workVec_.AddElement(new object[] { new int[] { 0 }, mater, new int[2], "素材" });
			form.workVec_.AddElement(new object[] { new int[] { 1 }, bririlin, new int[2], "ｶｲﾛくん" });
			return form;
		}

		bool ProCombiBook() {
			SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
			if (ap_.IsPushSoftLabel(AppData.SOFT_MODORU)) return Pop();
			// Left and right switch tabs within bounds. Each tab keeps its own cursor in tab[2],
			// so switching back restores its position.
			if (gc_.CheckKeyPulse(Canvas.KEY_LEFT) && 0 < workInts_[0]) workInts_[0]--;
			if (gc_.CheckKeyPulse(Canvas.KEY_RIGHT) && workInts_[0] < workVec_.Size() - 1) workInts_[0]++;
			object[] tab	= (object[])workVec_.ElementAt(workInts_[0]);
			int[] cur		= (int[])tab[2];
			int[] ret		= AppData.ScrollControl(cur[0], cur[1], ((Vector)tab[1]).Size(), 6, false);
			cur[0]			= ret[0];
			cur[1]			= ret[1];
			return true;
		}

		void DrawResearchEnd(Graphics g) {
			AppData.DrawWindow(g, -1, "研究結果", 222, 152, 0, true, false);
			if (winExeState_ < 2) {
				// This drawing reads workInts_[3] and [7], so the form needs at least eight work
				// ints. The animation frame is clamped to the range 0 through max-1.
				int frame	= System.Math.Min(System.Math.Max(workInts_[3], 0), ap_.resGame_.seb[AppData.RESGAME_SEB_GET_RESEARCH].GetMaxFrame() - 1);
				ap_.resGame_.DrawSeb(g, 111, 60, AppData.RESGAME_SEB_GET_RESEARCH, frame);
				return;
			}
			g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
			// A null workItem_ means a research result: stat changes when present, and a learned
			// skill for research types 2 to 4. Otherwise the result is failure, a creature joining
			// for research type 1, or a developed item.
			if (workItem_ == null) {
				if (resEndDrawStateUp_ != null) {
					string[] label	= { "知識", "素早さ", "体力", "攻撃力" };
					for (int i = 0; i < label.Length; i++) {
						g.DrawString(label[i], 40, 30 + i * 18);
						g.DrawString((0 < resEndDrawStateUp_[i] ? "+" : "") + resEndDrawStateUp_[i], 180, 30 + i * 18, 4);
					}
				}
				if (workResearch_.type_ == 2 || workResearch_.type_ == 3 || workResearch_.type_ == 4) {
					g.DrawString(LT("<0>を覚えた", ap_.skillList_[workResearch_.getSkill_].name_), 111, 50, 2);
				}
			} else if (resEndFailed_) {
				g.DrawString("開発に失敗した", 111, 50, 2);
			} else if (workItem_.GetResearchType() == 1) {
				g.DrawString(LT("<0>が仲間になった", ap_.exBririlin_[workItem_.GetResearchIndex()].name_), 111, 50, 2);
			} else {
				data.Item item	= ap_.itemData_[workItem_.GetResearchIndex()];
				g.DrawString(LT("<0>を開発した", item.name_), 111, 30, 2);
				// Shop gains show price, quality and stock, and the made count is drawn only for
				// items not of type 4.
				if (resEndShopUp_ != null) {
					g.DrawString("価格", 40, 50);
					g.DrawString("+" + YEN(resEndShopUp_[0], "万"), 180, 50, 4);
					g.DrawString("品質", 40, 68);
					g.DrawString("+" + resEndShopUp_[1], 180, 68, 4);
					g.DrawString("在庫", 40, 86);
					g.DrawString("+" + resEndShopUp_[2], 180, 86, 4);
				}
				if (item.type_ != 4) g.DrawString(LT("<0>個できた", workInts_[7]), 111, 50, 2);
			}
			GraphicsEx.FillString("閉じる", 111, 134, GraphicsEx.DEF_COLOR_BLACK, true, GraphicsEx.DEF_CURSOR_COLOR, 2, 2, 1);
		}
	}
}
