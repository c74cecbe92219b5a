using System.Collections.Generic;
using System.IO;
using FensaVel.Helper;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SaveTests
    {
        public class Record
        {
            public string Name;
            public int Level;
        }

        [Fact]
        public void DBHelperSavesEncryptedAndReadsBack()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                DBHelper db = DBHelper.Instance;
                db.SaveData("records", new[] { new Record { Name = "Knight", Level = 3 } });
                db.SavePlayerPrefs("one", new Record { Name = "Pet", Level = 7 });

                string file = Application.persistentDataPath + "/SaveData/records.txt";
                Assert.DoesNotContain("Knight", File.ReadAllText(file));

                List<Record> list = db.LoadDatas<Record>("records");
                Assert.Equal("Knight", list[0].Name);
                Assert.Equal(3, list[0].Level);
                Assert.Equal(7, db.LoadPlayerPref<Record>("one").Level);
                Assert.Null(db.LoadData<Record>("missing"));
            });
        }
    }
}
