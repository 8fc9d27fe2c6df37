/*
 * Implements three modes of the sub form. The blueprint book draws tabbed lists of items or
 * ExBririlin entries and shows which blueprints can research the selected entry. The tourist check
 * window shows one Human's home planet and stats and closes on back or select. The research result
 * sequence is built by CreateResearchEnd and driven each tick by ProResearchEnd through states in
 * winExeState_: a short wait, a falling-sprite animation, then applying the outcome. Most of its
 * working values sit in workInts_ slots 2 to 9 and the resEnd fields, and it pops the form once
 * confirmed.
 */
namespace form
{
    using game;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using main;
    using MyModel;
    using System;
    using surface;
    using util;
    using data;
    using java.util;
    using java.lang;

    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Each workVec_ element is an object[] tab: [0] an int[] whose [0] picks the list kind (0
        /// means Item, otherwise ExBririlin), [1] the Vector of entries, [2] an int[] cursor
        /// holding the selected index in [0] and the first visible row in [1], and [3] the tab
        /// label; workInts_[0] is the selected tab index.
        /// </summary>
        private void DrawCombiBook(Graphics g)
        {
            int width = 0xde;
            int height = 200;
            AppData.DrawWindow(g, -1, "設計図", width, height, 0, true, false);
            // Tabs sit 0x42 (66) pixels apart, so tab 2 starts at x = 14 + 132 = 146; the selected
            // tab gets the darker border and text colours.
            for (int i = 0; i < this.workVec_.Size(); i++)
            {
                object[] tab = (object[]) this.workVec_.ElementAt(i);
                string name = (string) tab[3];
                int lineColor = Graphics.GetColorOfRGB(0xd1, 0xe5, 0xc6);
                int backColor = Graphics.GetColorOfRGB(0xe2, 0xe9, 0xdb);
                int textColor = Graphics.GetColorOfRGB(0x93, 0xa7, 0x8e);
                if (this.workInts_[0] == i)
                {
                    lineColor = Graphics.GetColorOfRGB(0x99, 0xc6, 0x81);
                    backColor = Graphics.GetColorOfRGB(0xf7, 0xf7, 0xed);
                    textColor = Graphics.GetColorOfRGB(15, 0x37, 4);
                }
                g.SetColor(lineColor);
                g.DrawRect(14 + (i * 0x42), 25f, 62f, 17f);
                g.SetColor(backColor);
                g.FillRect(15 + (i * 0x42), 26f, 61f, 16f);
                g.SetColor(textColor);
                g.DrawString(LF("10, , +1"), name, 0x2d + (i * 0x42), 29f, 2);
                // The touch id ORs the tab index into 0xd0000 so a touch handler can recover which
                // tab was hit.
                GameView.AddTouch(g, 3, 14 + (i * 0x42), 0x19, 0x3e, 0x11, 0xd0000 | i);
            }
            // The left/right arrow follows the selected tab using the same 66-pixel stride as the
            // tabs.
            AppData.DrawWindowLRArrow(g, 5 + (this.workInts_[0] * 0x42), 0x1d, 0x4a, false);
            AppData.DrawBox(g, 12, 0x2d, 0xc6, 0x70);
            // workInts_[0] must index a valid tab here; an empty workVec_ would fail on this
            // lookup.
            object[] curTab = (object[]) this.workVec_.ElementAt(this.workInts_[0]);
            int[] tabType = (int[]) curTab[0];
            Vector list = (Vector) curTab[1];
            int[] cursor = (int[]) curTab[2];
            // The scroll bar is sized for six visible rows starting at cursor[1] out of
            // list.Size() entries.
            base.DrawScrollBar(g, 0xd6, 0x2e, 3, 0x70, cursor[1], list.Size(), 6, 0x190000, 0x180000);
            GraphicsEx.AddOffSet(g, 0, 1);
            AppData.DrawBox(g, 12, 0xa1, 0xc6, 0x21);
            // With an empty list only the placeholder text and image are drawn in the lower box,
            // and the row loop below draws nothing.
            if (list.Size() <= 0)
            {
                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                g.DrawString("何も持っていません", 46f, 171f);
                ap_.resCom_.DrawSeb(g, 160f, 169f, AppData.RESCOM_SEB_HISYOKO);
            }
            GraphicsEx.AddOffSet(g, 0, 1);
            int row = 0;
            // Draws at most six rows from the scroll position; rows are 0x12 (18) pixels apart, so
            // row 0 is at y 48 and row 5 at y 138. row still advances past the end of the list,
            // but only existing entries get drawing and a touch area.
            for (int j = cursor[1]; j < (cursor[1] + 6); j++)
            {
                if (j < list.Size())
                {
                    // Item tabs draw an icon on a coloured square; the ExBririlin branch below has
                    // no icon and always shows a count.
                    if (tabType[0] == 0)
                    {
                        g.SetColor(0x64, 0xc6, 0xfd);
                        g.FillRect(22f, 0x30 + (row * 0x12), 17f, 17f);
                        Item item = (Item) list.ElementAt(j);
                        ap_.DrawItemIcon(g, item.ID_, 0x17, 0x31 + (row * 0x12));
                        if (j == cursor[0])
                        {
                            AppData.DrawRectFinger(g, true, 0x16, 0x30 + (row * 0x12), 0xa2, 0x11, 3);
                        }
                        g.SetColor(15, 0x37, 4);
                        g.DrawString(item.name_, 42f, 0x32 + (row * 0x12));
                        // Only items with type_ 5 show a held count on the right.
                        if (item.type_ == 5)
                        {
                            g.DrawString(LT("<0>個", AppData.CommaSeparate(item.GetHaveNum())), 194f, 0x32 + (row * 0x12), 4);
                        }
                        // The lower detail box is filled only for the selected entry (cursor[0]).
                        if (cursor[0] == j)
                        {
                            // For type_ 4 items the box shows price, quality and stock, then looks
                            // for a blueprint whose research type is 0 and whose research index
                            // equals this item's ID.
                            if (item.type_ == 4)
                            {
                                g.SetColor(GraphicsEx.DEF_ITEM_COLOR);
                                g.DrawString(LF("10, , +1"), "価格", 21f, 164f);
                                g.DrawString(LF("10, -10, +1"), "品質", 99f, 164f);
                                g.DrawString(LF("10, +4, +1"), "在庫", 153f, 164f);
                                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                                g.DrawString(LF("10, -8, +1"), YEN(item.salePrice_, "万"), 91f, 164f, 4);
                                g.DrawString(LF("10, +5, +1"), AppData.CommaSeparate(item.quality_), 145f, 164f, 4);
                                g.DrawString(LF("10, +4, +1"), AppData.CommaSeparate(item.stockNum_), 199f, 164f, 4);
                                string text = string.Empty;
                                // If several blueprints match, the last one in itemData_ wins,
                                // because text is overwritten on each match.
                                for (int m = 0; m < ap_.itemData_.Length; m++)
                                {
                                    Item blueprint = ap_.itemData_[m];
                                    if ((blueprint.GetResearchType() == 0) && (blueprint.GetResearchIndex() == item.ID_))
                                    {
                                        text = blueprint.name_;
                                    }
                                }
                                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                                // An empty name means no blueprint matched, so the fixed fallback
                                // text is centred at width / 2 = 111 instead.
                                if (0 < StringEx.Length(text))
                                {
                                    g.DrawString(LT("", text), width / 2, 180f, 2);
                                }
                                else
                                {
                                    g.DrawString("開発できません", width / 2, 180f, 2);
                                }
                            }
                            if (item.type_ == 5)
                            {
                                string[] names;
                                string blueprints = string.Empty;
                                for (int n = 0; n < ap_.itemData_.Length; n++)
                                {
                                    Item blueprint = ap_.itemData_[n];
                                    if ((blueprint.GetResearchType() == 0) && (blueprint.GetResearchIndex() == item.ID_))
                                    {
                                        blueprints = blueprints + blueprint.name_ + "\n";
                                    }
                                }
                                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                                if (0 < StringEx.Length(blueprints))
                                {
                                    // The trailing newline left by the loop above is why Split is
                                    // given its extra boolean argument; each resulting name is
                                    // drawn on its own line.
                                    names = StringUtil.Split(blueprints, "\n", true);
                                    for (int line = 0; line < names.Length; line++)
                                    {
                                        g.DrawString(LT("<0> を研究", names[line]), width / 2, 0xa4 + (line * 0x10), 2);
                                    }
                                }
                                else
                                {
                                    g.DrawString("開発できません", width / 2, 180f, 2);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-item tabs hold ExBririlin entries and match blueprints with research
                        // type 1 against the entry's ID, again keeping the last match.
                        ExBririlin bririlin = (ExBririlin) list.ElementAt(j);
                        if (j == cursor[0])
                        {
                            AppData.DrawRectFinger(g, true, 0x16, 0x30 + (row * 0x12), 0xa2, 0x11, 3);
                        }
                        g.SetColor(15, 0x37, 4);
                        g.DrawString(bririlin.name_, 42f, 0x32 + (row * 0x12));
                        g.DrawString(LT("<0>体", AppData.CommaSeparate(bririlin.GetNum())), 194f, 0x32 + (row * 0x12), 4);
                        if (cursor[0] == j)
                        {
                            string text = string.Empty;
                            for (int m = 0; m < ap_.itemData_.Length; m++)
                            {
                                Item blueprint = ap_.itemData_[m];
                                if ((blueprint.GetResearchType() == 1) && (blueprint.GetResearchIndex() == bririlin.ID_))
                                {
                                    text = blueprint.name_;
                                }
                            }
                            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                            if (0 < StringEx.Length(text))
                            {
                                g.DrawString(LT("", text), width / 2, 172f, 2);
                            }
                            else
                            {
                                g.DrawString("開発できません", width / 2, 172f, 2);
                            }
                        }
                    }
                    // The row touch id ORs the list index j, not the visible row, into 0x180000,
                    // so the handler gets the absolute entry index.
                    GameView.AddTouch(g, 11, 39, 0x30 + (row * 0x12), 0xa2, 0x11, 0x180000 | j);
                }
                row++;
            }
        }

        /// <summary>
        /// Builds the tourist check form for one Human, stored in workHuman_ for DrawCheckHuman.
        /// </summary>
        public static SubForm CreateCheckHuman(Human h)
        {
            return new SubForm(TYPE_CHECK_HUMAN, 1) { workHuman_ = h };
        }

        /// <summary>
        /// Shows only a back soft label; back or the select key pops the form, and any other tick
        /// returns true to keep it open.
        /// </summary>
        private bool ProCheckHuman()
        {
            base.SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
            if (ap_.IsPushSoftLabel(AppData.SOFT_MODORU) || gc_.CheckKeyPulse(Canvas.KEY_SELECT))
            {
                return this.Pop();
            }
            return true;
        }

        /// <summary>
        /// Draws the Human's home planet (from guestPlanet_) clipped to a 50×51 box, the character
        /// portrait, the planet's culture level and name, knowledge and satisfaction values with
        /// meters, and the planet's interests, then a close button.
        /// </summary>
        private void DrawCheckHuman(Graphics g)
        {
            int width = 0xde;
            int height = 0x98;
            AppData.DrawWindow(g, -1, "観光客", width, height, 0, true, false);
            AppData.DrawBox(g, 12, 0x1b, 0x35, 100);
            g.SetColor(0x18, 0x18, 0x18);
            g.FillRect(14f, 29f, 50f, 51f);
            // The clip keeps the planet sprite, drawn from x 9 and y 61, inside the 50×51 frame;
            // ClearClip restores full drawing afterwards.
            g.SetClip(14f, 29f, 50f, 51f);
            Planet planet = ap_.planetData_[this.workHuman_.guestPlanet_];
            ap_.resSpace_.DrawSeb(g, 9f, 61f, AppData.RESSPACE_SEB_PLANET, planet.imgID_);
            g.ClearClip();
            g.SetColor(0xa3, 0xa3, 0xa3);
            g.DrawRect(14f, 80f, 49f, 45f);
            g.SetColor(0x2f, 0x4c, 0x75);
            g.FillRect(15f, 81f, 48f, 44f);
            g.SetColor(0x41, 0x62, 110);
            g.FillRect(15f, 109f, 48f, 16f);
            ap_.charData_[this.workHuman_.characterIndex_].Draw(g, 1, 0x26, 0x6c, 0);
            ap_.resCom_.DrawSeb(g, 24f, 109f, AppData.RESCOM_SEB_COLONY_ICON, 0);
            AppData.DrawBox(g, 0x44, 0x1b, 0x8f, 0x65);
            g.DrawString(string.Empty + planet.GetCultureLv(), 47f, 113f);
            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
            g.DrawString(LT("<0>の住民", planet.name_), 138f, 33f, 2);
            g.SetColor(0xc3, 220, 0xc4);
            g.DrawLine(68f, 47f, 211f, 47f, 1f);
            g.SetColor(GraphicsEx.DEF_COLOR_GRAY);
            g.DrawString(LF("12, -37, "), "観光結果", 162f, 55f);
            g.SetColor(0xe1, 0xff, 190);
            // In non-Japanese layouts the left label boxes grow by 5 pixels and the right value
            // boxes start 5 pixels later and shrink by 5, so the total width is unchanged.
            g.FillRect(71f, 75f, 100 + (Jp() ? 0 : 5), 15f);
            g.FillRect(71f, 91f, 100 + (Jp() ? 0 : 5), 15f);
            g.FillRect(0xac + (Jp() ? 0 : 5), 75f, 0x26 - (Jp() ? 0 : 5), 15f);
            g.FillRect(0xac + (Jp() ? 0 : 5), 91f, 0x26 - (Jp() ? 0 : 5), 15f);
            g.SetColor(GraphicsEx.DEF_ITEM_COLOR);
            g.DrawString(LF("9, -1, +2"), "知識", 73f, 77f);
            g.DrawString(LF("9, -1, +2"), "満足", 73f, 93f);
            g.DrawString(LF("10, -10, +1"), "興味", 83f, 111f);
            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
            // Positive values get an explicit "+" prefix; zero prints as "0" and negatives keep
            // their own minus sign.
            string text = string.Empty + this.workHuman_.knowledge_;
            if (0 < this.workHuman_.knowledge_)
            {
                text = "+" + text;
            }
            g.DrawString(LF("10, +5, +1"), text, 202f, 77f, 4);
            text = string.Empty + this.workHuman_.satisfaction_;
            if (0 < this.workHuman_.satisfaction_)
            {
                text = "+" + text;
            }
            g.DrawString(LF("10, +5, +1"), text, 202f, 93f, 4);
            // In non-Japanese layouts both meters move down by 0x1a (26), from 99 to 125.
            ap_.DrawMater(g, 0x21, 0x63 + (Jp() ? 0 : 0x1a), 0x4e, this.workHuman_.GetChar().GetKnowRatio());
            ap_.DrawMater(g, 0x21, 0x63 + (Jp() ? 0 : 0x1a), 94, this.workHuman_.GetChar().GetSatisfactionRatio());
            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
            g.DrawString(LF("10, +6, +1"), planet.InterestStr(), 112f, 111f);
            // The close button centres on width / 2 at height − 18, and its filled area becomes
            // the finger highlight.
            GraphicsEx.FillString("閉じる", width / 2, height - 0x12, GraphicsEx.DEF_COLOR_BLACK, true, GraphicsEx.DEF_CURSOR_COLOR, 2, 2, 1);
            AppData.DrawRectFinger(g, true, GraphicsEx.fillStrArea, 3);
            GameView.AddTouch(4);
        }

        /// <summary>
        /// Prepares the research result sequence. An itemID equal to AppData.ERR_NUM leaves
        /// workItem_ null, which makes ProResearchEnd use the research record's own type_ (stat or
        /// other research) instead of the item's research type.
        /// </summary>
        public static SubForm CreateResearchEnd(MapChip mChip, int resID, int itemID)
        {
            SubForm form = new SubForm(TYPE_RESEARCH_END, 10);
            form.workChip_ = mChip;
            if (itemID != AppData.ERR_NUM)
            {
                form.workItem_ = ap_.itemData_[itemID];
            }
            form.workResearch_ = ap_.researchDat_[resID];
            // Rewinds this animation to frame 0 so it starts over each time a result form opens.
            ap_.resBririlin_.seb[AppData.RESKAIRO_FRONT_HAPPY_2].SetCurFrame(0);
            // Starts at −1 so the first increment in state 1 reads animation frame 0.
            form.workInts_[3] = -1;
            form.resEndFailed_ = false;
            return form;
        }

        /// <summary>
        /// Advances the result sequence once per tick and returns false only through Pop. State 0
        /// waits, state 1 plays the animation and drops a sprite until it lands, and state 2 lets
        /// offsets settle and waits for confirmation before committing rewards.
        /// </summary>
        private bool ProResearchEnd()
        {
            if (this.winExeState_ == 0)
            {
                base.SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_NONE], null, null);
                // State 0 counts ticks in workInts_[2]; since the check is 10 < value, the switch
                // happens on the 11th tick, after which the counter is reused for landed ticks.
                this.workInts_[2]++;
                if (10 < this.workInts_[2])
                {
                    this.winExeState_ = 1;
                    this.workInts_[2] = 0;
                    this.workInts_[3] = 0;
                }
            }
            else if (this.winExeState_ == 1)
            {
                Seb seb = ap_.resGame_.seb[AppData.RESGAME_SEB_GET_RESEARCH];
                this.workInts_[3]++;
                // When the current animation frame's first sprite has −99 at index 1, the falling
                // sprite is (re)started from sprite 3's position at that frame, offset by (5, 11).
                if (((0 <= this.workInts_[3]) && (this.workInts_[3] < seb.GetMaxFrame())) && (seb.GetSprite(this.workInts_[3], 0)[1] == -99))
                {
                    this.resEndPos_ = new Vector2D();
                    int[] sprite = seb.GetSprite(this.workInts_[3], 3);
                    // Positions are fixed point with 12 fractional bits, so shifting by 12
                    // multiplies by 4096.
                    this.resEndPos_.x = (sprite[6] + 5) << 12;
                    this.resEndPos_.y = (sprite[7] + 11) << 12;
                    // Initial vertical velocity is −65536 / 5 = −13107 (integer division
                    // truncates), so the sprite first rises. workInts_[5] counts ticks since spawn
                    // and workInts_[6] flags that it has started falling.
                    this.workInts_[4] = -65536 / 5;
                    this.workInts_[5] = 0;
                    this.workInts_[6] = 0;
                }
                bool landed = false;
                if (this.resEndPos_ != null)
                {
                    this.workInts_[5]++;
                    // Velocity grows by 6·t² per tick; for example t = 1 adds 6, giving −13101,
                    // and t = 10 adds 600. Once the velocity is positive the added amount is
                    // halved with integer division.
                    int accel = this.workInts_[5] * this.workInts_[5];
                    accel *= 6;
                    if (0 < this.workInts_[4])
                    {
                        accel /= 2;
                        this.workInts_[6] = 1;
                    }
                    this.workInts_[4] += accel;
                    this.resEndPos_.y += this.workInts_[4];
                    if (this.workItem_ == null)
                    {
                        // The threshold −69616 − 16 equals −69632, the same value y is clamped to,
                        // so the sprite lands exactly there. Item research of type 1 or other uses
                        // the lower pair, −102384 − 16 = −102400.
                        if (this.resEndPos_.y > (-69616 - 0x10))
                        {
                            this.resEndPos_.y = -69632;
                            landed = true;
                        }
                    }
                    else if (this.workItem_.GetResearchType() == 0)
                    {
                        if (this.resEndPos_.y > (-69616 - 0x10))
                        {
                            this.resEndPos_.y = -69632;
                            landed = true;
                        }
                    }
                    else if (this.resEndPos_.y > (-102384 - 0x10))
                    {
                        this.resEndPos_.y = -102400;
                        landed = true;
                    }
                }
                // y stays clamped while the velocity keeps growing, so landed stays true every
                // following tick; after 11 landed ticks the state moves to 2 and the outcome is
                // rolled.
                if (landed)
                {
                    this.workInts_[2]++;
                }
                if (landed && (10 < this.workInts_[2]))
                {
                    this.winExeState_ = 2;
                    if (this.workItem_ == null)
                    {
                        // Stat research rolls gains for knowledge, speed, HP and attack. The raw
                        // gains are kept in resEndStateUp_ and added to the player only on
                        // confirmation.
                        if (this.workResearch_.type_ == 1)
                        {
                            ap_.PlaySe(AppData.RES_SND_SE_KIRAN);
                            int know = ap_.GetRand(this.workResearch_.stateAddKnow_[0], this.workResearch_.stateAddKnow_[1]);
                            int speed = ap_.GetRand(this.workResearch_.stateAddSpeed_[0], this.workResearch_.stateAddSpeed_[1]);
                            int hp = ap_.GetRand(this.workResearch_.stateAddHP_[0], this.workResearch_.stateAddHP_[1]);
                            int attack = ap_.GetRand(this.workResearch_.stateAddAttack_[0], this.workResearch_.stateAddAttack_[1]);
                            this.resEndStateUp_ = new int[] { know, speed, hp, attack };
                            // Displayed gains include the knowledge bonus: for example speed 50 +
                            // 10 with knowledge 20 + 5 gives 60 + 60·25/100 = 75. The shown delta
                            // is 75 minus the player's current GetSpeed().
                            int newSpeed = (ap_.player_.bririlinSpeed_ + speed) + (((ap_.player_.bririlinSpeed_ + speed) * (ap_.player_.bririlinKnow_ + know)) / 100);
                            int newAttack = (ap_.player_.bririlinAttk_ + attack) + (((ap_.player_.bririlinAttk_ + attack) * (ap_.player_.bririlinKnow_ + know)) / 100);
                            this.resEndDrawStateUp_ = new int[] { know, newSpeed - ap_.player_.GetSpeed(), hp, newAttack - ap_.player_.GetAttack() };
                            this.resEndStateUpOffY_ = new int[this.resEndStateUp_.Length];
                            for (int i = 0; i < this.resEndStateUp_.Length; i++)
                            {
                                // Only stats that actually changed get a 20-pixel slide-in offset;
                                // unchanged ones stay at 0 and count as settled immediately.
                                if (this.resEndStateUp_[i] != 0)
                                {
                                    this.resEndStateUpOffY_[i] = 20;
                                }
                            }
                        }
                        else
                        {
                            ap_.PlaySe(AppData.RES_SND_SE_BUILD_LV_UP);
                            this.resEndStateUpOffY_ = new int[1];
                            this.resEndStateUpOffY_[0] = 50;
                        }
                    }
                    else if (this.workItem_.GetResearchType() == 0)
                    {
                        // Item research of type 0 targets the item at the blueprint's research
                        // index, bumps the research count on both the target and the blueprint,
                        // and clears the target's findFlag_.
                        Item item = ap_.itemData_[this.workItem_.GetResearchIndex()];
                        item.researchNum_++;
                        item.findFlag_ = 0;
                        this.workItem_.researchNum_++;
                        if (item.type_ == 4)
                        {
                            // A type_ 4 item with shopSetFlag_ 1 only plays a sound. Otherwise
                            // price, quality and stock increases are rolled from the number of
                            // type 3 map chips (labNum), shown now and applied on confirmation.
                            if (item.shopSetFlag_ == 1)
                            {
                                ap_.PlaySe(AppData.RES_SND_SE_BUILD_LV_UP);
                            }
                            else
                            {
                                ap_.PlaySe(AppData.RES_SND_SE_KIRAN);
                                this.resEndShopUp_ = new int[3];
                                int labNum = ap_.map_.GetMapChipTypeNum(3);
                                this.resEndShopUp_[0] = ap_.GetRand(labNum, labNum + 1) * 10;
                                this.resEndShopUp_[1] = ap_.GetRand(labNum, labNum + 1) + ap_.GetRand(0, 2);
                                this.resEndShopUp_[2] = ap_.GetRand(labNum, labNum + 1);
                                // If the raised price would exceed twice the default price, the
                                // increase is replaced by 5 + labNum − 1. For example, with labNum
                                // 3 that is 7.
                                if ((item.defSalePrice_ * 2) < (item.salePrice_ + this.resEndShopUp_[0]))
                                {
                                    this.resEndShopUp_[0] = 5 + (labNum - 1);
                                }
                                // An increase that would push quality past defQualityMax_ is
                                // re-rolled as a 0–2 amount, but only when a percentage roll is at
                                // most labNum·5. This does not cap quality at the maximum.
                                if ((item.defQualityMax_ < (item.quality_ + this.resEndShopUp_[1])) && (ap_.GetRandInt(100) <= (labNum * 5)))
                                {
                                    this.resEndShopUp_[1] = ap_.GetRand(0, 2);
                                }
                                // Stock is capped exactly: with a maximum of 20, stock of 18 and a
                                // roll of 3, the increase becomes 2.
                                if (item.defStockNumMax_ < (item.stockNum_ + this.resEndShopUp_[2]))
                                {
                                    this.resEndShopUp_[2] = item.defStockNumMax_ - item.stockNum_;
                                }
                                this.resEndOffy_ = new int[3];
                                for (int i = 0; i < this.resEndOffy_.Length; i++)
                                {
                                    // Gives the three result lines staggered offsets of 20, 40 and
                                    // 60, so they settle one after another.
                                    this.resEndOffy_[i] = (i + 1) * 20;
                                }
                            }
                            item.shopSetFlag_ = 0;
                        }
                        else
                        {
                            // Any other target item is added directly, once per type 3 map chip;
                            // workInts_[7] keeps that count.
                            this.workInts_[7] = ap_.map_.GetMapChipTypeNum(3);
                            item.AddNum(this.workInts_[7]);
                        }
                    }
                    else if (this.workItem_.GetResearchType() == 1)
                    {
                        ap_.PlaySe(AppData.RES_SND_SE_BUILD_LV_UP);
                        this.workItem_.researchNum_++;
                        // Blueprints with research type 1 add one to the ExBririlin entry at their
                        // research index at once.
                        ap_.exBririlin_[this.workItem_.GetResearchIndex()].AddNum(1);
                    }
                    else
                    {
                        // Any other research type counts as a failed attempt: the research count
                        // still rises, and the single 50-pixel offset drives the failure display.
                        ap_.PlaySe(AppData.RES_SND_SE_CREATE_MISS);
                        this.workItem_.researchNum_++;
                        this.resEndFailed_ = true;
                        this.resEndOffy_ = new int[1];
                        this.resEndOffy_[0] = 50;
                    }
                }
            }
            else if (this.winExeState_ == 2)
            {
                // State 2 counts as arrived only when every offset was already below 0 after its
                // decrement. An entry that lands exactly on 0 needs one more tick: 60 reaches 0
                // after 20 ticks and settles on the 21st. With an item but no offsets, it is
                // arrived at once.
                bool arrived = true;
                int index;
                if (this.workItem_ != null)
                {
                    if (this.resEndOffy_ != null)
                    {
                        for (index = 0; index < this.resEndOffy_.Length; index++)
                        {
                            this.resEndOffy_[index] -= 3;
                            if (this.resEndOffy_[index] < 0)
                            {
                                this.resEndOffy_[index] = 0;
                            }
                            else
                            {
                                arrived = false;
                            }
                        }
                    }
                }
                else if (this.resEndStateUpOffY_ != null)
                {
                    // Non-item results settle at 2 pixels per tick, so a 20 offset settles on the
                    // 11th tick.
                    for (index = 0; index < this.resEndStateUpOffY_.Length; index++)
                    {
                        this.resEndStateUpOffY_[index] -= 2;
                        if (this.resEndStateUpOffY_[index] < 0)
                        {
                            this.resEndStateUpOffY_[index] = 0;
                        }
                        else
                        {
                            arrived = false;
                        }
                    }
                }
                if (!this.resEndFailed_)
                {
                    // For successful results, workInts_[8] rises by 157 per tick. It exceeds 4096
                    // on the 27th tick, then resets to 0 and sets workInts_[9] to 1.
                    this.workInts_[8] += 0x9d;
                    if (0x1000 < this.workInts_[8])
                    {
                        this.workInts_[8] = 0;
                        this.workInts_[9] = 1;
                    }
                }
                if (arrived)
                {
                    base.SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
                    if (ap_.IsPushSoftLabel(AppData.SOFT_MODORU) || gc_.CheckKeyPulse(Canvas.KEY_SELECT))
                    {
                        // Rewards shown in state 1 are committed only here, on back or select, so
                        // leaving the form any other way applies none of them. The player stat
                        // gains assume resEndStateUp_ was filled by the stat branch.
                        if (this.workResearch_.type_ == 1)
                        {
                            ap_.player_.bririlinKnow_ += this.resEndStateUp_[0];
                            ap_.player_.bririlinSpeed_ += this.resEndStateUp_[1];
                            ap_.player_.bririlinHP_ += this.resEndStateUp_[2];
                            ap_.player_.bririlinAttk_ += this.resEndStateUp_[3];
                        }
                        if (((this.workResearch_.type_ == 2) || (this.workResearch_.type_ == 4)) || (this.workResearch_.type_ == 3))
                        {
                            // Skill-granting research types 2, 3 and 4 mark the skill as found and
                            // trigger a tutorial chosen by the skill's type: types 0 and 2 share
                            // one tutorial and type 3 has another.
                            ap_.skillList_[this.workResearch_.getSkill_].findFlag_ = 0;
                            Skill skill = ap_.skillList_[this.workResearch_.getSkill_];
                            if ((skill.type_ == 0) || (skill.type_ == 2))
                            {
                                ap_.ExeTutorial(0x3a);
                            }
                            if (skill.type_ == 3)
                            {
                                ap_.ExeTutorial(0x3b);
                            }
                        }
                        // The shop increases rolled in state 1 are added to the target item only
                        // now; resEndShopUp_ stays null when shopSetFlag_ was 1, so nothing is
                        // added then.
                        if ((this.resEndShopUp_ != null) && ((this.workItem_ != null) && (this.workItem_.GetResearchType() == 0)))
                        {
                            Item item = ap_.itemData_[this.workItem_.GetResearchIndex()];
                            item.salePrice_ += this.resEndShopUp_[0];
                            item.quality_ += this.resEndShopUp_[1];
                            item.stockNum_ += this.resEndShopUp_[2];
                        }
                        // Research on a type_ 4 item always starts this event after confirmation,
                        // whether or not shop increases were rolled.
                        if ((this.workItem_ != null) && (this.workItem_.GetResearchType() == 0))
                        {
                            Item item = ap_.itemData_[this.workItem_.GetResearchIndex()];
                            if (item.type_ == 4)
                            {
                                ap_.StartEvent(0x16, null, -1, string.Empty);
                            }
                        }
                        return this.Pop();
                    }
                }
            }
            // Returning true keeps the form active for the next tick.
            return true;
        }
    }
}
