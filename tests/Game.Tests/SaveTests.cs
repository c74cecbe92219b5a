/*
 * Checks that data saved through the game's helpers in one fresh game is read back in a second
 * fresh game, both set by GAME_SAVE_DIR to the same new save folder.
 */
using System;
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
        public void SavesWrittenInOneRunAreReadBackInTheNext()
        {
            Environment.SetEnvironmentVariable("GAME_SAVE_DIR", GamePlayer.NewSaveFolder());
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcessOnSave();
                // The records go to a file under SaveData named after the key. The assertion below
                // reads that file as text.
                DBHelper.Instance.SaveData("records", new[] { new Record { Name = "Knight", Level = 3 } });
                DBHelper.Instance.SavePlayerPrefs("one", new Record { Name = "Pet", Level = 7 });
                PlayerPrefsX.SetIntArray("slots", 4, 5, 6);
                // The saved name must not appear as plain text in the records file.
                Assert.DoesNotContain("Knight", File.ReadAllText(Application.persistentDataPath + "/SaveData/records.txt"));
            });
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcessOnSave();
                List<Record> list = DBHelper.Instance.LoadDatas<Record>("records");
                Assert.Equal("Knight", list[0].Name);
                Assert.Equal(3, list[0].Level);
                Assert.Equal(7, DBHelper.Instance.LoadPlayerPref<Record>("one").Level);
                Assert.Equal(new[] { 4, 5, 6 }, PlayerPrefsX.GetIntArray("slots"));
                // A key that was never saved loads as null rather than failing.
                Assert.Null(DBHelper.Instance.LoadData<Record>("missing"));
            });
        }
    }
}
