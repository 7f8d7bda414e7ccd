/*
 * Holds one level's settings and progress as plain public fields with no methods: board id, goals
 * such as moves, score and collect targets, obstacle counts, and stars gained.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

    public class LevelVO
    {
        public String levelName;
        public String myBoardID;
        public int takeOutsCounts = 0;
        public int activeCandyNums = 3;
        public int timebase;
        /// <summary>
        /// Left null until assigned, so readers must check it before use.
        /// </summary>
        public List<int> collectTargets;
        public int moves =111;
        public int score;
        public int treasuresCount=0;
        public int treasuresonStage=0;
        public int showhelp = 0;
        public bool isGlassToBreak = false;
        public int starsGained = 0;
        public int starsScoreNumber;
        public int rockCount = 0;
        public int lockCount = 0;
        public int FrozenCount = 0;
        public int BearCount = 0;
        public int prevScore;
        public int ShaddedpanelCount = 0;
        public int mergeCount = 0;
    	public int CharCount = 0;
        /// <summary>
        /// The board size defaults to 2 by 2.
        /// </summary>
        public int bwidth = 2;
        public int bheight = 2;
        public int totalAvailbleLevels = 2;
    }
