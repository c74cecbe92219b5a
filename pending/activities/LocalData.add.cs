        // Add at the end of IxdeZo.Data.LocalData once SignUpManager.cs
        // (which declares SignUpPrizeData, TotalSignUpPrizeData) are in the build,
        // and call LoadWaitingActivityData() from LoadAllData next to LoadActivityData().
        public List<SignUpPrizeData> SignUpPrizeDataList = new List<SignUpPrizeData>();

        public List<TotalSignUpPrizeData> TotalSignUpPrizeDataList = new List<TotalSignUpPrizeData>();

        private void LoadWaitingActivityData()
        {
            JsonHelper.LoadJson_ListFromAB("SignUpPrizeData", this.SignUpPrizeDataList);
            JsonHelper.LoadJson_ListFromAB("TotalSignUpPrizeData", this.TotalSignUpPrizeDataList);
        }
