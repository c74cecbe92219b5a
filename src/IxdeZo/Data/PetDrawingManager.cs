using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// Pet drawing: one free single draw a day.
    /// </summary>
    public class PetDrawingManager : Singleton<PetDrawingManager>
    {
        public DateTime LastFreeDrawDay = DateTime.MinValue;

        public bool IsDrawingOnceFree
        {
            get { return this.LastFreeDrawDay.Date < DateTime.Now.Date; }
        }
    }
}
