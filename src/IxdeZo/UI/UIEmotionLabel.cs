/*
 * Lays out label text with emotion images inline. ShowEmotionLabel takes the label's text, and
 * CutAndShowEmotionLabel finds each emotion token from LocalData, splits the rest into text pieces
 * and spawns a child object per piece from ChatRoomDataManager prefabs. The pieces are flowed left
 * to right across the label width, with wrapping and splitting of long text, and each one gets a
 * line index and a stored position that SortAllContentPart applies afterwards. TotalLineCount,
 * TotalHeight and TotalWidth report the size of the resulting block. Every frame, emotion pieces
 * outside a vertical band set in ChatRoomDataManager are hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class UIEmotionLabel : UILabel 
    {
        private string m_newEmotionText = string.Empty;


        /// <summary>
        /// The scale given to every spawned text piece; emotions keep scale 1. Text widths are
        /// measured and multiplied by this scale, so with the default 0.5 a printed width of 200
        /// counts as 100.
        /// </summary>
        public Vector3 DividedLabelScale = new Vector3(0.5f, 0.5f, 0.5f);

        /// <summary>
        /// The placed pieces in layout order. SortAllContentPart and CheckEmotionCut read it, and
        /// each ShowEmotionLabel clears it at the start.
        /// </summary>
        List<ContentPartData> contentList = new List<ContentPartData>();

        /// <summary>
        /// The label's font size times its own x scale. It serves as the minimum line height and as
        /// the near-full margin when text is split.
        /// </summary>
        float fontTrueSize = 0;
        public int TotalHeight = 0;
        public int TotalWidth = 0;
        public int TotalLineCount = 0;
        /// <summary>
        /// The horizontal gap added after every placed piece.
        /// </summary>
        public int Xspace = 0;
        /// <summary>
        /// The vertical gap added to every line's height.
        /// </summary>
        public int Yspace = 2;

        /// <summary>
        /// NGUI ShowEmotionLabel
        /// </summary>
        public void ShowEmotionLabel()
        {
            m_newEmotionText = string.Empty;
            string a = text;
            // Computed before the cut because the layout reads it for line heights and split
            // margins.
            fontTrueSize = fontSize * gameObject.transform.localScale.x;
            contentList.Clear();

            CutAndShowEmotionLabel(a);

            // Positions are applied only after the whole layout, because a piece's y is known only
            // once all line heights are.
            SortAllContentPart();
        }

        private void SortAllContentPart()
        {
            foreach (ContentPartData tmpData in contentList)
            {
                tmpData.EmoGo.transform.localPosition = tmpData.Pos;
            }
        }

        private void CutAndShowEmotionLabel(string str)
        {
            List<EmotionBaseInfo> list = LocalData.Instance.EmotionInfoList;
            List<ContentPartData> contentPartList = new List<ContentPartData>();

            // Phase one: for each emotion definition, scans the text for every occurrence of its
            // token and records the token's span in the full string.
            foreach (EmotionBaseInfo tmpInfo in list)
            {
                string tmpStr = str;
                int pos = 0;
                while (tmpStr.IndexOf(tmpInfo.EmoText) != -1)
                {
                    ContentPartData tmpData = new ContentPartData();
                    tmpData.BaseInfo = tmpInfo;
                    tmpData.EmoGo = (GameObject)Instantiate(GetEmoPrefeb(tmpInfo.PrefebName));

                    tmpData.EmoGo.transform.parent = gameObject.transform;
                    tmpData.EmoGo.transform.localScale = new Vector3(1f, 1f, 1f);

                    // pos counts how much of the original string has been cut away, so adding it
                    // turns an index in tmpStr into one in str. For example, the token ":)" in
                    // "ab:)c:)" gives the span 2–3; after trimming to "c:)" with pos 4, the next
                    // span is 5–6.
                    tmpData.Start_Index = tmpStr.IndexOf(tmpInfo.EmoText) + pos;
                    tmpData.End_Index = tmpStr.IndexOf(tmpInfo.EmoText) + tmpInfo.EmoText.Length - 1 + pos;

                    contentPartList.Add(tmpData);

                    pos += tmpStr.IndexOf(tmpInfo.EmoText) + tmpInfo.EmoText.Length;
                    tmpStr = tmpStr.Substring(tmpStr.IndexOf(tmpInfo.EmoText) + tmpInfo.EmoText.Length);
                }
            }
            List<ContentPartData> contentSortList = new List<ContentPartData>();
            // Phase two is a selection sort by Start_Index. When two starts are equal, the one
            // earlier in contentPartList is taken first.
            while (contentPartList.Count > 0)
            {
                ContentPartData minData = contentPartList[0];
                foreach (ContentPartData tmpData in contentPartList)
                {
                    if (tmpData.Start_Index < minData.Start_Index)
                    {
                        minData = tmpData;
                    }
                }
                contentSortList.Add(minData);
                contentPartList.Remove(minData);
            }

            // Phase three interleaves text pieces with the sorted emotions. For example, "hi:)yo"
            // with the token ":)" becomes text 0–1, emotion 2–3 and text 4–5.
            List<ContentPartData> tmpList = new List<ContentPartData>();
            int pos2 = 0;
            for (int i = 0; i < contentSortList.Count; i++)
            {
                if (contentSortList[i].Start_Index > pos2)
                {
                    string tmpStr1 = str.Substring(pos2, contentSortList[i].Start_Index - pos2);
                    string tmpStr2 = str.Substring(contentSortList[i].End_Index + 1);

                    ContentPartData tmpData = new ContentPartData();
                    tmpData.BaseInfo = null;
                    tmpData.Start_Index = pos2;
                    tmpData.End_Index = contentSortList[i].Start_Index - 1;
                    tmpData.EmoGo = (GameObject)Instantiate(GetEmoPrefeb("text"));
                    tmpData.EmoGo.GetComponent<UILabel>().text = tmpStr1;

                    tmpData.EmoGo.transform.parent = gameObject.transform;
                    tmpData.EmoGo.transform.localScale = DividedLabelScale;

                    tmpList.Add(tmpData);
                }
                tmpList.Add(contentSortList[i]);

                pos2 = contentSortList[i].End_Index + 1;
            }

            // A trailing text piece is always added. If the string ends with an emotion, that
            // piece's text is empty and its End_Index is one below its Start_Index.
            ContentPartData tmpData2 = new ContentPartData();
            tmpData2.BaseInfo = null;
            tmpData2.Start_Index = pos2;
            tmpData2.End_Index = str.Length - 1;
            tmpData2.EmoGo = (GameObject)Instantiate(GetEmoPrefeb("text"));
            tmpData2.EmoGo.GetComponent<UILabel>().text = str.Substring(pos2);

            tmpData2.EmoGo.transform.parent = gameObject.transform;
            tmpData2.EmoGo.transform.localScale = DividedLabelScale;

            tmpList.Add(tmpData2);

            // Phase four flows the pieces across the widget width. cWidth is the x already used on
            // the current line, and line is the current line index.
            int tWidth = width;
            int line = 0;
            float cWidth = 0;
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (tmpList[i].BaseInfo == null)
                {
                    string tmpStr = str.Substring(tmpList[i].Start_Index, tmpList[i].End_Index - tmpList[i].Start_Index + 1);
                    tmpList[i].EmoGo.GetComponent<UILabel>().text = tmpStr;
                    tmpList[i].EmoGo.GetComponent<UILabel>().UpdateNGUIText();
                    NGUIText.regionWidth++;
                    NGUIText.Update(true);
                    // The measured printed size is scaled by the piece's own scale to match how it
                    // will be drawn.
                    Vector2 size = NGUIText.CalculatePrintedSize(tmpStr) * tmpList[i].EmoGo.transform.localScale.x;

                    // A whole text piece that fits the space left is placed at the current x. If
                    // the added gap pushes past the width, the next piece starts a new line.
                    if (size.x <= tWidth - cWidth)
                    {
                        tmpList[i].Pos.x = cWidth;
                        tmpList[i].Line_Index = line;

                        cWidth += size.x + Xspace;

                        if (cWidth > tWidth)
                        {
                            cWidth = 0;
                            line++;
                        }

                        contentList.Add(tmpList[i]);

                        tmpList[i].EmoGo.GetComponent<UILabel>().text = tmpStr; 

                        continue;
                    }

                    UILabel tmpLabel = tmpList[i].EmoGo.GetComponent<UILabel>();
                    string cutStr = str.Substring(tmpList[i].Start_Index, tmpList[i].End_Index - tmpList[i].Start_Index + 1);
                    int cutStart = tmpList[i].Start_Index;

                    // First split: looks for the first prefix that is narrower than the space left
                    // but within fontTrueSize of filling it. With 100 left and fontTrueSize 20, a
                    // prefix of width 85 is cut off here but one of 75 is not. That prefix ends
                    // the current line.
                    for (int j = tmpList[i].Start_Index; j <= tmpList[i].End_Index; j++)
                    {
                        tmpLabel.UpdateNGUIText();
                        NGUIText.fontSize = tmpLabel.fontSize;
                        NGUIText.Update(true);

                        string tmpStr1 = str.Substring(tmpList[i].Start_Index, j - tmpList[i].Start_Index + 1);
                        Vector2 tmpSize1 = NGUIText.CalculatePrintedSize(tmpStr1) * tmpList[i].EmoGo.transform.localScale.x;

                        if (tmpSize1.x < tWidth - cWidth)
                        {
                            if (tmpSize1.x + fontTrueSize > tWidth - cWidth)
                            { 
                                ContentPartData childData = new ContentPartData();
                                childData.BaseInfo = null;
                                childData.EmoGo = (GameObject)Instantiate(GetEmoPrefeb("text"));
                                childData.EmoGo.GetComponent<UILabel>().text = tmpStr1;

                                childData.EmoGo.transform.parent = gameObject.transform;
                                childData.EmoGo.transform.localScale = DividedLabelScale;

                                childData.Pos.x = cWidth;
                                childData.Line_Index = line;
                                childData.Start_Index = tmpList[i].Start_Index;
                                childData.End_Index = j;

                                contentList.Add(childData);

                                cWidth = 0;
                                line++;

                                cutStr = str.Substring(j + 1, tmpList[i].End_Index - j);
                                cutStart = j + 1;

                                break;
                            }
                        }
                    }

                    // If no prefix was cut from a partly used line, the rest of the piece starts
                    // on a fresh line.
                    if (cWidth != 0)
                    { 
                        cWidth = 0;
                        line++;
                    }
                    tmpLabel.UpdateNGUIText();
                    NGUIText.fontSize = tmpLabel.fontSize;
                    NGUIText.Update(true);
                    // Each pass cuts the longest prefix that fits a full line, where one more
                    // character would not fit. It places that prefix at x 0 and moves to the next
                    // line, repeating until the remainder fits on one line.
                    while ((NGUIText.CalculatePrintedSize(cutStr) * tmpList[i].EmoGo.transform.localScale.x).x > tWidth)
                    {
                        for (int j = cutStart; j <= tmpList[i].End_Index - 1; j++)
                        {
                            string tmpStr1 = str.Substring(cutStart, j - cutStart + 1);
                            string tmpStr2 = str.Substring(cutStart, j - cutStart + 2);
                            Vector2 test1 = NGUIText.CalculatePrintedSize(str.Substring(cutStart, j - cutStart + 1)) * tmpList[i].EmoGo.transform.localScale.x;
                            Vector2 test2 = NGUIText.CalculatePrintedSize(str.Substring(cutStart, j - cutStart + 2)) * tmpList[i].EmoGo.transform.localScale.x;

                            if (test1 .x <= tWidth - cWidth)
                            {
                                if (test2.x > tWidth - cWidth)
                                { 
                                    ContentPartData childData = new ContentPartData();
                                    childData.BaseInfo = null;
                                    childData.EmoGo = (GameObject)Instantiate(GetEmoPrefeb("text"));
                                    childData.EmoGo.GetComponent<UILabel>().text = tmpStr1;

                                    childData.EmoGo.transform.parent = gameObject.transform;
                                    childData.EmoGo.transform.localScale = DividedLabelScale;

                                    childData.Pos.x = 0;
                                    childData.Line_Index = line;
                                    childData.Start_Index = cutStart;
                                    childData.End_Index = j;

                                    contentList.Add(childData);

                                    cWidth = 0;
                                    line++;

                                    cutStr = str.Substring(j + 1, tmpList[i].End_Index - j);
                                    cutStart = j + 1;

                                    break;
                                }
                            }
                        }

                        tmpLabel.UpdateNGUIText();
                        NGUIText.fontSize = tmpLabel.fontSize;
                        NGUIText.Update(true);
                    }



                    // The remainder becomes the last piece of the split text, at the start of its
                    // line, and cWidth continues after it.
                    ContentPartData lastData = new ContentPartData();
                    lastData.BaseInfo = null;
                    lastData.EmoGo = (GameObject)Instantiate(GetEmoPrefeb("text"));
                    lastData.EmoGo.GetComponent<UILabel>().text = cutStr;


                    lastData.EmoGo.transform.parent = gameObject.transform;
                    lastData.EmoGo.transform.localScale = DividedLabelScale;

                    lastData.Pos.x = 0;
                    tmpLabel.UpdateNGUIText();
                    NGUIText.fontSize = tmpLabel.fontSize;
                    NGUIText.Update(true);

                    float width1 = (NGUIText.CalculatePrintedSize(cutStr) * tmpList[i].EmoGo.transform.localScale.x).x;


                    lastData.Line_Index = line;
                    lastData.Start_Index = cutStart;
                    lastData.End_Index = tmpList[i].End_Index;

                    contentList.Add(lastData);

                    cWidth = width1 + Xspace;

                    if (cWidth > tWidth)
                    {
                        cWidth = 0;
                        line++;
                    }

                    // The unsplit piece's object is destroyed because its text now lives in the
                    // pieces spawned above.
                    Destroy(tmpList[i].EmoGo);
                }
                else
                {
                    int itemWitdth = tmpList[i].BaseInfo.Width;

                    if (itemWitdth <= tWidth - cWidth)
                    {
                        // Emotion positions store their centre, so x is offset by half the width
                        // using integer division (width 31 adds 15). Text pieces store their left
                        // edge.
                        tmpList[i].Pos.x = cWidth + itemWitdth / 2;
                        tmpList[i].Line_Index = line;

                        cWidth += itemWitdth + Xspace;

                        if (cWidth > tWidth)
                        {
                            cWidth = 0;
                            line++;
                        }
                    }
                    else
                    {
                        // An emotion that does not fit moves whole to the next line; emotions are
                        // never split.
                        tmpList[i].Pos.x = itemWitdth / 2;
                        line++;
                        tmpList[i].Line_Index = line;
                        cWidth = itemWitdth + Xspace;
                    }
                    contentList.Add(tmpList[i]);
                }
            }

            float height = 0;

            for (int i = 0; i <= line; i++)
            {
                float tmpHeight = fontTrueSize;
                foreach (ContentPartData tmpData in contentList)
                {
                    if (tmpData.Line_Index == i && tmpData.BaseInfo != null)
                    {
                        if (tmpData.BaseInfo.Height > tmpHeight)
                        {
                            tmpHeight = tmpData.BaseInfo.Height;
                        }
                    }
                }

                tmpHeight += Yspace;
                height -= tmpHeight;
                foreach (ContentPartData tmpData in contentList)
                {
                    if (tmpData.Line_Index == i)
                    {
                        tmpData.Pos.y = height;
                    }
                }
            }

            TotalLineCount = line + 1;
            // height is negative after the loop, so it is negated; in the example above this gives
            // 54.
            TotalHeight = (int)- height;
            // A block of several lines is reported as the full widget width. A single line is
            // reported as the x it used, which includes the trailing Xspace.
            if (TotalLineCount > 1)
            {
                TotalWidth = width;
            }
            else
            {
                TotalWidth = (int)cWidth;
            }
        }

        void Update()
        {
            CheckEmotionCut();
        }

        public void CheckEmotionCut()
        {
            // Only emotion pieces are toggled; text pieces stay active. An emotion is shown only
            // when its world y lies strictly between the bottom and top thresholds.
            foreach (ContentPartData tmpData in contentList)
            {
                if (tmpData.BaseInfo != null)
                {
                    if (tmpData.EmoGo.transform.position.y > ChatRoomDataManager.Instance.EmotionBottomThreshold && tmpData.EmoGo.transform.position.y < ChatRoomDataManager.Instance.EmotionTopThreshold)
                    {
                        tmpData.EmoGo.SetActive(true);
                    }
                    else
                    {
                        tmpData.EmoGo.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// The name "text" maps to the "labelPrefeb" entry. Any other name is passed through as the
        /// emotion prefab name.
        /// </summary>
        public GameObject GetEmoPrefeb(string name)
        {
            if (name == "text")
            {
                return ChatRoomDataManager.Instance.GetEmotion("labelPrefeb");
            }
            return ChatRoomDataManager.Instance.GetEmotion(name);
        }
    }
}
