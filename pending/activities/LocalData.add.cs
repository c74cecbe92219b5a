        // Add at the end of IxdeZo.Data.LocalData once WeeklyActivityManager.cs and SignUpManager.cs
        // (which declare WeeklyActivityData, SignUpPrizeData, TotalSignUpPrizeData) are in the build,
        // and call LoadWaitingActivityData() from LoadAllData next to LoadActivityData().
        public List<WeeklyActivityData> WeeklyTaskData = new List<WeeklyActivityData>();

        public List<SignUpPrizeData> SignUpPrizeDataList = new List<SignUpPrizeData>();

        public List<TotalSignUpPrizeData> TotalSignUpPrizeDataList = new List<TotalSignUpPrizeData>();

        private void LoadWaitingActivityData()
        {
            JsonHelper.LoadJson_ListFromAB("WeeklyTaskData", this.WeeklyTaskData);
            JsonHelper.LoadJson_ListFromAB("SignUpPrizeData", this.SignUpPrizeDataList);
            JsonHelper.LoadJson_ListFromAB("TotalSignUpPrizeData", this.TotalSignUpPrizeDataList);
        }
