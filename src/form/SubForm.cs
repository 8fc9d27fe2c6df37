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
        private void DrawCombiBook(Graphics g)
        {
            int x = 0xde;
            int y = 200;
            AppData.DrawWindow(g, -1, "設計図", x, y, 0, true, false);
            int num3 = 0;
            int num4 = 1;
            int num5 = 2;
            int index = 3;
            for (int i = 0; i < this.workVec_.Size(); i++)
            {
                object[] objArray = (object[]) this.workVec_.ElementAt(i);
                string name = (string) objArray[index];
                int rGB = Graphics.GetColorOfRGB(0xd1, 0xe5, 0xc6);
                int num9 = Graphics.GetColorOfRGB(0xe2, 0xe9, 0xdb);
                int num10 = Graphics.GetColorOfRGB(0x93, 0xa7, 0x8e);
                if (this.workInts_[0] == i)
                {
                    rGB = Graphics.GetColorOfRGB(0x99, 0xc6, 0x81);
                    num9 = Graphics.GetColorOfRGB(0xf7, 0xf7, 0xed);
                    num10 = Graphics.GetColorOfRGB(15, 0x37, 4);
                }
                g.SetColor(rGB);
                g.DrawRect((float) (14 + (i * 0x42)), 25f, 62f, 17f);
                g.SetColor(num9);
                g.FillRect((float) (15 + (i * 0x42)), 26f, 61f, 16f);
                g.SetColor(num10);
                g.DrawString(LF("10, , +1"), name, (float) (0x2d + (i * 0x42)), 29f, 2);
                GameView.AddTouch(g, 3, 14 + (i * 0x42), 0x19, 0x3e, 0x11, 0xd0000 | i);
            }
            AppData.DrawWindowLRArrow(g, 5 + (this.workInts_[0] * 0x42), 0x1d, 0x4a, false);
            AppData.DrawBox(g, 12, 0x2d, 0xc6, 0x70);
            object[] paramOfArgs = (object[]) this.workVec_.ElementAt(this.workInts_[0]);
            int[] numArray2 = (int[]) paramOfArgs[num3];
            Vector vector = (Vector) paramOfArgs[num4];
            int[] numArray3 = (int[]) paramOfArgs[num5];
            base.DrawScrollBar(g, 0xd6, 0x2e, 3, 0x70, numArray3[1], vector.Size(), 6, 0x190000, 0x180000);
            GraphicsEx.AddOffSet(g, 0, 1);
            AppData.DrawBox(g, 12, 0xa1, 0xc6, 0x21);
            if (vector.Size() <= 0)
            {
                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                g.DrawString("何も持っていません", 46f, 171f);
                ap_.resCom_.DrawSeb(g, 160f, 169f, 12);
            }
            GraphicsEx.AddOffSet(g, 0, 1);
            int num11 = 0;
            int num13 = 0;
            for (int j = numArray3[1]; j < (numArray3[1] + 6); j++)
            {
                if (j < vector.Size())
                {
                    if (numArray2[0] == num11)
                    {
                        g.SetColor(0x64, 0xc6, 0xfd);
                        g.FillRect(22f, (float) (0x30 + (num13 * 0x12)), 17f, 17f);
                        Item item = (Item) vector.ElementAt(j);
                        ap_.DrawItemIcon(g, item.ID_, 0x17, 0x31 + (num13 * 0x12));
                        if (j == numArray3[0])
                        {
                            AppData.DrawRectFinger(g, true, 0x16, 0x30 + (num13 * 0x12), 0xa2, 0x11, 3);
                        }
                        g.SetColor(15, 0x37, 4);
                        g.DrawString(item.name_, 42f, (float) (0x32 + (num13 * 0x12)));
                        if (item.type_ == 5)
                        {
                            g.DrawString(LT("<0>個", AppData.CommaSeparate(item.GetHaveNum())), 194f, (float) (0x32 + (num13 * 0x12)), 4);
                        }
                        if (numArray3[0] == j)
                        {
                            if (item.type_ == 4)
                            {
                                g.SetColor(GraphicsEx.DEF_ITEM_COLOR);
                                g.DrawString(LF("10, , +1"), "価格", 21f, 164f);
                                g.DrawString(LF("10, -10, +1"), "品質", 99f, 164f);
                                g.DrawString(LF("10, +4, +1"), "在庫", 153f, 164f);
                                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                                g.DrawString(LF("10, -8, +1"), YEN((long) item.salePrice_, "万"), 91f, 164f, 4);
                                g.DrawString(LF("10, +5, +1"), AppData.CommaSeparate(item.quality_), 145f, 164f, 4);
                                g.DrawString(LF("10, +4, +1"), AppData.CommaSeparate(item.stockNum_), 199f, 164f, 4);
                                string text = string.Empty;
                                for (int m = 0; m < ap_.itemData_.Length; m++)
                                {
                                    Item item2 = ap_.itemData_[m];
                                    if ((item2.GetResearchType() == 0) && (item2.GetResearchIndex() == item.ID_))
                                    {
                                        text = item2.name_;
                                    }
                                }
                                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                                if (0 < StringEx.Length(text))
                                {
                                    g.DrawString(LT("", text), (float) (x / 2), 180f, 2);
                                }
                                else
                                {
                                    g.DrawString("開発できません", (float) (x / 2), 180f, 2);
                                }
                            }
                            if (item.type_ == 5)
                            {
                                string[] strArray;
                                string str2 = string.Empty;
                                for (int n = 0; n < ap_.itemData_.Length; n++)
                                {
                                    Item item3 = ap_.itemData_[n];
                                    if ((item3.GetResearchType() == 0) && (item3.GetResearchIndex() == item.ID_))
                                    {
                                        str2 = str2 + item3.name_ + "\n";
                                    }
                                }
                                g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                                if (0 < StringEx.Length(str2))
                                {
                                    strArray = StringUtil.Split(str2, "\n", true);
                                    for (int num19 = 0; num19 < strArray.Length; num19++)
                                    {
                                        g.DrawString(LT("<0> を研究", strArray[num19]), (float) (x / 2), (float) (0xa4 + (num19 * 0x10)), 2);
                                    }
                                }
                                else
                                {
                                    g.DrawString("開発できません", (float) (x / 2), 180f, 2);
                                }
                            }
                        }
                    }
                    else
                    {
                        ExBririlin bririlin = (ExBririlin) vector.ElementAt(j);
                        if (j == numArray3[0])
                        {
                            AppData.DrawRectFinger(g, true, 0x16, 0x30 + (num13 * 0x12), 0xa2, 0x11, 3);
                        }
                        g.SetColor(15, 0x37, 4);
                        g.DrawString(bririlin.name_, 42f, (float) (0x32 + (num13 * 0x12)));
                        g.DrawString(LT("<0>体", AppData.CommaSeparate(bririlin.GetNum())), 194f, (float) (0x32 + (num13 * 0x12)), 4);
                        if (numArray3[0] == j)
                        {
                            string str3 = string.Empty;
                            for (int num20 = 0; num20 < ap_.itemData_.Length; num20++)
                            {
                                Item item4 = ap_.itemData_[num20];
                                if ((item4.GetResearchType() == 1) && (item4.GetResearchIndex() == bririlin.ID_))
                                {
                                    str3 = item4.name_;
                                }
                            }
                            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
                            if (0 < StringEx.Length(str3))
                            {
                                g.DrawString(LT("", str3), (float) (x / 2), 172f, 2);
                            }
                            else
                            {
                                g.DrawString("開発できません", (float) (x / 2), 172f, 2);
                            }
                        }
                    }
                    GameView.AddTouch(g, 11, 39, 0x30 + (num13 * 0x12), 0xa2, 0x11, 0x180000 | j);
                }
                num13++;
            }
        }

        public static SubForm CreateCheckHuman(Human h)
        {
            return new SubForm(0x27, 1) { workHuman_ = h };
        }

        private bool ProCheckHuman()
        {
            base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
            if (ap_.IsPushSoftLabel(3) || gc_.CheckKeyPulse(0x100000))
            {
                return this.Pop();
            }
            return true;
        }

        private void DrawCheckHuman(Graphics g)
        {
            int x = 0xde;
            int y = 0x98;
            AppData.DrawWindow(g, -1, "観光客", x, y, 0, true, false);
            AppData.DrawBox(g, 12, 0x1b, 0x35, 100);
            g.SetColor(0x18, 0x18, 0x18);
            g.FillRect(14f, 29f, 50f, 51f);
            g.SetClip(14f, 29f, 50f, 51f);
            Planet planet = ap_.planetData_[this.workHuman_.guestPlanet_];
            ap_.resSpace_.DrawSeb(g, 9f, 61f, 2, planet.imgID_);
            g.ClearClip();
            g.SetColor(0xa3, 0xa3, 0xa3);
            g.DrawRect(14f, 80f, 49f, 45f);
            g.SetColor(0x2f, 0x4c, 0x75);
            g.FillRect(15f, 81f, 48f, 44f);
            g.SetColor(0x41, 0x62, 110);
            g.FillRect(15f, 109f, 48f, 16f);
            ap_.charData_[this.workHuman_.characterIndex_].Draw(g, 1, 0x26, 0x6c, 0);
            ap_.resCom_.DrawSeb(g, 24f, 109f, 0x22, 0);
            AppData.DrawBox(g, 0x44, 0x1b, 0x8f, 0x65);
            g.DrawString(string.Empty + planet.GetCultureLv(), 47f, 113f);
            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
            g.DrawString(LT("<0>の住民", planet.name_), 138f, 33f, 2);
            g.SetColor(0xc3, 220, 0xc4);
            g.DrawLine(68f, 47f, 211f, 47f, 1f);
            g.SetColor(GraphicsEx.DEF_COLOR_GRAY);
            g.DrawString(LF("12, -37, "), "観光結果", 162f, 55f);
            g.SetColor(0xe1, 0xff, 190);
            g.FillRect(71f, 75f, (float) (100 + (Jp() ? 0 : 5)), 15f);
            g.FillRect(71f, 91f, (float) (100 + (Jp() ? 0 : 5)), 15f);
            g.FillRect((float) (0xac + (Jp() ? 0 : 5)), 75f, (float) (0x26 - (Jp() ? 0 : 5)), 15f);
            g.FillRect((float) (0xac + (Jp() ? 0 : 5)), 91f, (float) (0x26 - (Jp() ? 0 : 5)), 15f);
            g.SetColor(GraphicsEx.DEF_ITEM_COLOR);
            g.DrawString(LF("9, -1, +2"), "知識", 73f, 77f);
            g.DrawString(LF("9, -1, +2"), "満足", 73f, 93f);
            g.DrawString(LF("10, -10, +1"), "興味", 83f, 111f);
            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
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
            ap_.DrawMater(g, 0x21, 0x63 + (Jp() ? 0 : 0x1a), 0x4e, this.workHuman_.GetChar().GetKnowRatio());
            ap_.DrawMater(g, 0x21, 0x63 + (Jp() ? 0 : 0x1a), 94, this.workHuman_.GetChar().GetSatisfactionRatio());
            g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
            g.DrawString(LF("10, +6, +1"), planet.InterestStr(), 112f, 111f);
            GraphicsEx.FillString("閉じる", x / 2, y - 0x12, GraphicsEx.DEF_COLOR_BLACK, true, GraphicsEx.DEF_CURSOR_COLOR, 2, 2, 1);
            AppData.DrawRectFinger(g, true, GraphicsEx.fillStrArea, 3);
            GameView.AddTouch(4);
        }

        public static SubForm CreateResearchEnd(MapChip mChip, int resID, int itemID)
        {
            SubForm form = new SubForm(40, 10);
            form.workChip_ = mChip;
            if (itemID != -2147483648)
            {
                form.workItem_ = ap_.itemData_[itemID];
            }
            form.workResearch_ = ap_.researchDat_[resID];
            ap_.resBririlin_.seb[0x4d].SetCurFrame(0);
            form.workInts_[3] = -1;
            form.resEndFailed_ = false;
            return form;
        }

        private bool ProResearchEnd()
        {
            if (this.winExeState_ == 0)
            {
                base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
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
                bririlin.unity.ui.Seb seb = ap_.resGame_.seb[0x1f];
                this.workInts_[3]++;
                if (((0 <= this.workInts_[3]) && (this.workInts_[3] < seb.GetMaxFrame())) && (seb.GetSprite(this.workInts_[3], 0)[1] == -99))
                {
                    this.resEndPos_ = new Vector2D();
                    int[] numArray = seb.GetSprite(this.workInts_[3], 3);
                    this.resEndPos_.x = (numArray[6] + 5) << 12;
                    this.resEndPos_.y = (numArray[7] + 11) << 12;
                    this.workInts_[4] = -65536 / 5;
                    this.workInts_[5] = 0;
                    this.workInts_[6] = 0;
                }
                bool flag = false;
                if (this.resEndPos_ != null)
                {
                    this.workInts_[5]++;
                    int num = this.workInts_[5] * this.workInts_[5];
                    num *= 6;
                    if (0 < this.workInts_[4])
                    {
                        num /= 2;
                        this.workInts_[6] = 1;
                    }
                    this.workInts_[4] += num;
                    this.resEndPos_.y += this.workInts_[4];
                    if (this.workItem_ == null)
                    {
                        if (this.resEndPos_.y > (-69616 - 0x10))
                        {
                            this.resEndPos_.y = -69632;
                            flag = true;
                        }
                    }
                    else if (this.workItem_.GetResearchType() == 0)
                    {
                        if (this.resEndPos_.y > (-69616 - 0x10))
                        {
                            this.resEndPos_.y = -69632;
                            flag = true;
                        }
                    }
                    else if (this.resEndPos_.y > (-102384 - 0x10))
                    {
                        this.resEndPos_.y = -102400;
                        flag = true;
                    }
                }
                if (flag)
                {
                    this.workInts_[2]++;
                }
                if (flag && (10 < this.workInts_[2]))
                {
                    this.winExeState_ = 2;
                    if (this.workItem_ == null)
                    {
                        if (this.workResearch_.type_ == 1)
                        {
                            ap_.PlaySe(0x1c);
                            int num2 = ap_.GetRand(this.workResearch_.stateAddKnow_[0], this.workResearch_.stateAddKnow_[1]);
                            int num3 = ap_.GetRand(this.workResearch_.stateAddSpeed_[0], this.workResearch_.stateAddSpeed_[1]);
                            int num4 = ap_.GetRand(this.workResearch_.stateAddHP_[0], this.workResearch_.stateAddHP_[1]);
                            int num5 = ap_.GetRand(this.workResearch_.stateAddAttack_[0], this.workResearch_.stateAddAttack_[1]);
                            this.resEndStateUp_ = new int[] { num2, num3, num4, num5 };
                            int num6 = (ap_.player_.bririlinSpeed_ + num3) + (((ap_.player_.bririlinSpeed_ + num3) * (ap_.player_.bririlinKnow_ + num2)) / 100);
                            int num7 = (ap_.player_.bririlinAttk_ + num5) + (((ap_.player_.bririlinAttk_ + num5) * (ap_.player_.bririlinKnow_ + num2)) / 100);
                            this.resEndDrawStateUp_ = new int[] { num2, num6 - ap_.player_.GetSpeed(), num4, num7 - ap_.player_.GetAttack() };
                            this.resEndStateUpOffY_ = new int[this.resEndStateUp_.Length];
                            for (int i = 0; i < this.resEndStateUp_.Length; i++)
                            {
                                if (this.resEndStateUp_[i] != 0)
                                {
                                    this.resEndStateUpOffY_[i] = 20;
                                }
                            }
                        }
                        else
                        {
                            ap_.PlaySe(0x23);
                            this.resEndStateUpOffY_ = new int[1];
                            this.resEndStateUpOffY_[0] = 50;
                        }
                    }
                    else if (this.workItem_.GetResearchType() == 0)
                    {
                        Item item = ap_.itemData_[this.workItem_.GetResearchIndex()];
                        item.researchNum_++;
                        item.findFlag_ = 0;
                        this.workItem_.researchNum_++;
                        if (item.type_ == 4)
                        {
                            if (item.shopSetFlag_ == 1)
                            {
                                ap_.PlaySe(0x23);
                            }
                            else
                            {
                                ap_.PlaySe(0x1c);
                                this.resEndShopUp_ = new int[3];
                                int num8 = ap_.map_.GetMapChipTypeNum(3);
                                this.resEndShopUp_[0] = ap_.GetRand(num8, num8 + 1) * 10;
                                this.resEndShopUp_[1] = ap_.GetRand(num8, num8 + 1) + ap_.GetRand(0, 2);
                                this.resEndShopUp_[2] = ap_.GetRand(num8, num8 + 1);
                                if ((item.defSalePrice_ * 2) < (item.salePrice_ + this.resEndShopUp_[0]))
                                {
                                    this.resEndShopUp_[0] = 5 + (num8 - 1);
                                }
                                if ((item.defQualityMax_ < (item.quality_ + this.resEndShopUp_[1])) && (ap_.GetRandInt(100) <= (num8 * 5)))
                                {
                                    this.resEndShopUp_[1] = ap_.GetRand(0, 2);
                                }
                                if (item.defStockNumMax_ < (item.stockNum_ + this.resEndShopUp_[2]))
                                {
                                    this.resEndShopUp_[2] = item.defStockNumMax_ - item.stockNum_;
                                }
                                this.resEndOffy_ = new int[3];
                                for (int num9 = 0; num9 < this.resEndOffy_.Length; num9++)
                                {
                                    this.resEndOffy_[num9] = (num9 + 1) * 20;
                                }
                            }
                            item.shopSetFlag_ = 0;
                        }
                        else
                        {
                            this.workInts_[7] = ap_.map_.GetMapChipTypeNum(3);
                            item.AddNum(this.workInts_[7]);
                        }
                    }
                    else if (this.workItem_.GetResearchType() == 1)
                    {
                        ap_.PlaySe(0x23);
                        this.workItem_.researchNum_++;
                        ap_.exBririlin_[this.workItem_.GetResearchIndex()].AddNum(1);
                    }
                    else
                    {
                        ap_.PlaySe(0x24);
                        this.workItem_.researchNum_++;
                        this.resEndFailed_ = true;
                        this.resEndOffy_ = new int[1];
                        this.resEndOffy_[0] = 50;
                    }
                }
            }
            else if (this.winExeState_ == 2)
            {
                bool flag2 = true;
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
                                flag2 = false;
                            }
                        }
                    }
                }
                else if (this.resEndStateUpOffY_ != null)
                {
                    for (index = 0; index < this.resEndStateUpOffY_.Length; index++)
                    {
                        this.resEndStateUpOffY_[index] -= 2;
                        if (this.resEndStateUpOffY_[index] < 0)
                        {
                            this.resEndStateUpOffY_[index] = 0;
                        }
                        else
                        {
                            flag2 = false;
                        }
                    }
                }
                if (!this.resEndFailed_)
                {
                    this.workInts_[8] += 0x9d;
                    if (0x1000 < this.workInts_[8])
                    {
                        this.workInts_[8] = 0;
                        this.workInts_[9] = 1;
                    }
                }
                if (flag2)
                {
                    base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                    if (ap_.IsPushSoftLabel(3) || gc_.CheckKeyPulse(0x100000))
                    {
                        if (this.workResearch_.type_ == 1)
                        {
                            ap_.player_.bririlinKnow_ += this.resEndStateUp_[0];
                            ap_.player_.bririlinSpeed_ += this.resEndStateUp_[1];
                            ap_.player_.bririlinHP_ += this.resEndStateUp_[2];
                            ap_.player_.bririlinAttk_ += this.resEndStateUp_[3];
                        }
                        if (((this.workResearch_.type_ == 2) || (this.workResearch_.type_ == 4)) || (this.workResearch_.type_ == 3))
                        {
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
                        if ((this.resEndShopUp_ != null) && ((this.workItem_ != null) && (this.workItem_.GetResearchType() == 0)))
                        {
                            Item item2 = ap_.itemData_[this.workItem_.GetResearchIndex()];
                            item2.salePrice_ += this.resEndShopUp_[0];
                            item2.quality_ += this.resEndShopUp_[1];
                            item2.stockNum_ += this.resEndShopUp_[2];
                        }
                        if ((this.workItem_ != null) && (this.workItem_.GetResearchType() == 0))
                        {
                            Item item3 = ap_.itemData_[this.workItem_.GetResearchIndex()];
                            if (item3.type_ == 4)
                            {
                                ap_.StartEvent(0x16, null, -1, string.Empty);
                            }
                        }
                        return this.Pop();
                    }
                }
            }
            return true;
        }
    }
}
