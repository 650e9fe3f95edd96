/*
 * Builds named groups of musical scales. Each static property creates a new MaqamFamily, fills its
 * SubScales list through AddScale, and returns it. AddScale wraps a name, a reference note string
 * and a list of step values in a MusicScale. GetAllFamilies reads all twelve of those properties
 * in a fixed order and returns the results as an array. No state is shared between reads, since
 * every property read builds its lists from scratch.
 */
using System.Collections.Generic;
using System.Linq;
using SelnoVia.Music;

namespace Salalem
{
    public class MaqamFamily
    {
        public string EnglishName { get; set; }
        /// <summary>
        /// Neither the constructor nor any family property here assigns this, so it stays null
        /// unless a caller sets it.
        /// </summary>
        public string ArabicName { get; set; }
        /// <summary>
        /// Public field initialized inline, so a new family starts with an empty list rather than
        /// null. Callers can also add to it or replace it directly, bypassing AddScale.
        /// </summary>
        public List<MusicScale> SubScales = new List<MusicScale>();

        public MaqamFamily(string englishName)
        {
            EnglishName = englishName;
        }

        /// <summary>
        /// The offsets are forwarded in the order given, and params lets their count vary per
        /// scale: five for the Japanese scales, seven for most, and nine for Saba Long Form. A call
        /// with no offsets passes an empty array. Each call appends, so adding the same name twice
        /// yields two entries.
        /// </summary>
        public void AddScale(string name, string referenceNote, params double[] offsets)
        {
            SubScales.Add(new MusicScale(name, referenceNote, offsets));
        }

        /// <summary>
        /// Every get builds a new family and new MusicScale objects. Changes a caller makes to the
        /// returned SubScales therefore do not show up on the next read of this or any other family
        /// property.
        /// </summary>
        public static MaqamFamily Japanese
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Japanese Scales");
                fam.AddScale("In Sen", "C", 0.5, 2d, 1d, 1.5, 1d);
                fam.AddScale("Hirajoshi", "C", 0.5, 2d, 1d, 0.5, 2d);
                return fam;
            }
        }
        
        public static MaqamFamily Western
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Western");
                // For example, the Major steps 1+1+0.5+1+1+1+0.5 add up to 6, the same total as
                // Harmonic Minor's 1+0.5+1+1+0.5+1.5+0.5.
                fam.AddScale("Major", "C", 1d, 1d, 0.5, 1d, 1d, 1d, 0.5);
                fam.AddScale("Harmonic Minor", "C", 1d, 0.5, 1d, 1d, 0.5, 1.5, 0.5);
                fam.AddScale("Natural Minor", "A<", 1d, 0.5, 1d, 1d, 0.5, 1d, 1d);
                return fam;
            }
        }

        public static MaqamFamily Ajam
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Ajam");
                fam.AddScale("Ajam", "B~<", 1d, 1d, 0.5, 1d, 1d, 1d, 0.5);
                fam.AddScale("Jiharkah", "F", 1d, 1d, 0.5, 1d, 1d, 0.75, 0.75);
                fam.AddScale("Shawq Afza", "B~<", 1d, 1d, 0.5, 1d, 0.5, 1.5, 0.5);
                return fam;
            }
        }

        public static MaqamFamily Sikah
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Sikah");
                fam.AddScale("Sikah Rast", "E!", 0.75, 1d, 1d, 0.75, 0.75, 1d, 0.75);
                fam.AddScale("Sikah Nahawand", "E!", 0.75, 1d, 1d, 0.5, 1d, 1d, 0.75);
                fam.AddScale("Huzam", "E!", 0.75, 1d, 0.5, 1.5, 0.5, 1d, 0.75);
                fam.AddScale("Rahet El Arwah", "B!<", 0.75, 1d, 0.5, 1.5, 0.5, 1d, 0.75);
                fam.AddScale("Iraq", "B!<", 0.75, 1d, 0.75, 0.75, 1d, 1d, 0.75);
                fam.AddScale("Bastanikar", "B!<", 0.75, 1d, 0.75, 0.75, 0.5, 1.5, 0.5);
                fam.AddScale("Mustaar", "E!", 1.25, 0.5, 1d, 0.5, 1d, 1d, 0.75);
                // Both Sikah Baladi entries use reference note G and total 6, but divide it
                // differently: 0.75, 1, 0.75, 1 and so on versus 0.625, 1.25, 0.625, 1 and so on.
                fam.AddScale("Sikah Baladi (From Site)", "G", 0.75, 1d, 0.75, 1d, 0.75, 1d, 0.75);
                fam.AddScale("Sikah Baladi (My Understanding)", "G", 0.625, 1.25, 0.625, 1d, 0.625, 1.25, 0.625);
                return fam;
            }
        }

        public static MaqamFamily Bayati
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Bayati");
                fam.AddScale("Bayati", "D", 0.75, 0.75, 1d, 1d, 0.5, 1d, 1d);
                fam.AddScale("Shuri", "D", 0.75, 0.75, 1d, 0.5, 1.5, 0.5, 1d);
                fam.AddScale("Husseini", "D", 0.75, 0.75, 1d, 1d, 0.75, 0.75, 1d);
                return fam;
            }
        }

        public static MaqamFamily Nahawand
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Nahawand");
                fam.AddScale("Nahawand Hijaz", "C", 1d, 0.5, 1d, 1d, 0.5, 1.5, 0.5);
                fam.AddScale("Nahawand Kurd", "C", 1d, 0.5, 1d, 1d, 0.5, 1d, 1d);
                fam.AddScale("Farahfaza", "G", 1d, 0.5, 1d, 1d, 0.5, 1d, 1d);
                fam.AddScale("Nahawand Murassah (Sunbulah)", "C", 1d, 0.5, 1d, 0.5, 1.5, 0.5, 1d);
                fam.AddScale("Ushaq Masri", "D", 1d, 0.5, 1d, 1d, 0.75, 0.75, 1d);
                return fam;
            }
        }

        public static MaqamFamily Rast
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Rast");
                fam.AddScale("Rast Rast", "C", 1d, 0.75, 0.75, 1d, 1d, 0.75, 0.75);
                fam.AddScale("Rast Nahawand", "C", 1d, 0.75, 0.75, 1d, 1d, 0.5, 1d);
                fam.AddScale("Suznak", "C", 1d, 0.75, 0.75, 1d, 0.5, 1.5, 0.5);
                fam.AddScale("Nairuz", "C", 1d, 0.75, 0.75, 1d, 0.75, 0.75, 1d);
                fam.AddScale("Yekah Rast", "G<", 1d, 0.75, 0.75, 1d, 1d, 0.75, 0.75);
                fam.AddScale("Yekah Nahawand", "G<", 1d, 0.75, 0.75, 1d, 1d, 0.5, 1d);
                fam.AddScale("Mahur", "C", 1d, 0.75, 0.75, 1d, 1d, 1d, 0.5);
                return fam;
            }
        }

        public static MaqamFamily Hijaz
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Hijaz");
                fam.AddScale("Hijaz Rast", "D", 0.5, 1.5, 0.5, 1d, 0.75, 0.75, 1d);
                fam.AddScale("Hijaz Nahawand", "D", 0.5, 1.5, 0.5, 1d, 0.5, 1d, 1d);
                fam.AddScale("Zanjaran", "C", 0.5, 1.5, 0.5, 1d, 1d, 0.5, 1d);
                return fam;
            }
        }

        public static MaqamFamily HijazKar
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Hijaz Kar");
                // All four scales in this family pass identical step values and differ only in
                // their reference note string.
                fam.AddScale("Hijaz Kar", "C", 0.5, 1.5, 0.5, 1d, 0.5, 1.5, 0.5);
                fam.AddScale("Shadd Araban", "G<", 0.5, 1.5, 0.5, 1d, 0.5, 1.5, 0.5);
                fam.AddScale("Shahnaz (Shehnaz)", "D", 0.5, 1.5, 0.5, 1d, 0.5, 1.5, 0.5);
                fam.AddScale("Suzidil", "A<", 0.5, 1.5, 0.5, 1d, 0.5, 1.5, 0.5);
                return fam;
            }
        }

        public static MaqamFamily Saba
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Saba");
                fam.AddScale("Saba Short Form", "D", 0.75, 0.75, 0.5, 1.5, 0.5, 1d, 1d);
                // Shares its first six steps with the short form, then continues with 0.5, 1.5,
                // 0.5 in place of the short form's final 1, giving nine values in all.
                fam.AddScale("Saba Long Form", "D", 0.75, 0.75, 0.5, 1.5, 0.5, 1d, 0.5, 1.5, 0.5);
                fam.AddScale("Saba Zamzam", "D", 0.5, 1d, 0.5, 1.5, 0.5, 1d, 1d);
                return fam;
            }
        }

        public static MaqamFamily Kurd
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Kurd");
                fam.AddScale("Kurd", "D", 0.5, 1d, 1d, 1d, 0.5, 1d, 1d);
                return fam;
            }
        }

        public static MaqamFamily NawaAthar
        {
            get
            {
                MaqamFamily fam = new MaqamFamily("Nawa Athar");
                fam.AddScale("Nawa Athar", "C", 1d, 0.5, 1.5, 0.5, 0.5, 1.5, 0.5);
                fam.AddScale("Nikriz (Nakriz)", "C", 1d, 0.5, 1.5, 0.5, 1d, 0.5, 1d);
                fam.AddScale("Athar Kurd (Kurdili Nawa Athar)", "C", 0.5, 1d, 1.5, 0.5, 0.5, 1.5, 0.5);
                return fam;
            }
        }

        /// <summary>
        /// Every call rebuilds all twelve families and their scales, because each entry comes from
        /// a property getter. The order is Western, then Japanese, then the rest as declared from
        /// Ajam onward. A caller can change the returned array without affecting later results.
        /// </summary>
        public static MaqamFamily[] GetAllFamilies()
        {
            // The list only gathers the families for ToArray, which keeps the same family objects
            // in the same order.
            return new List<MaqamFamily>
            {
                Western,
                Japanese,
                Ajam,
                Sikah,
                Bayati,
                Nahawand,
                Rast,
                Hijaz,
                HijazKar,
                Saba,
                Kurd,
                NawaAthar
            }.ToArray();
        }
    }
}
