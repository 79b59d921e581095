using System.Collections.Generic;
using System.Linq;
using Realms;

namespace FocusBracketer
{
    /// <summary>
    /// The custom brackets and their exposures in the realm, with the bracket and exposure that the
    /// editor has selected.
    /// </summary>
    class Database
    {
        public static Database Instance { get; } = new Database();

        private readonly Realm realm = Realm.GetInstance();

        /// <summary>
        /// All brackets, as a live query that follows additions and removals.
        /// </summary>
        public IQueryable<CustomBracket> CustomBrackets
        {
            get { return realm.All<CustomBracket>(); }
        }

        public CustomBracket SelectedCustomBracket { get; set; }

        public IList<Exposure> SelectedCustomBracketExposures
        {
            get { return SelectedCustomBracket?.Exposures; }
        }

        public Exposure SelectedExposure { get; set; }

        public Realm GetRealm()
        {
            return realm;
        }

        public CustomBracket CreateNewBracket()
        {
            var bracket = new CustomBracket();
            realm.Write(() => realm.Add(bracket));
            return bracket;
        }

        /// <summary>
        /// Adds an exposure to the selected bracket, numbered after the highest Number there. Does
        /// nothing when no bracket is selected.
        /// </summary>
        public Exposure CreateNewExposure()
        {
            var exposures = SelectedCustomBracketExposures;
            if (exposures == null)
            {
                return null;
            }
            var exposure = new Exposure { Number = exposures.Select(e => e.Number).DefaultIfEmpty().Max() + 1 };
            realm.Write(() =>
            {
                realm.Add(exposure);
                exposures.Add(exposure);
            });
            return exposure;
        }

        /// <summary>
        /// Removes the selected bracket with its exposures, and clears the selection.
        /// </summary>
        public void RemoveSelectedBracket()
        {
            var bracket = SelectedCustomBracket;
            if (bracket == null)
            {
                return;
            }
            realm.Write(() =>
            {
                foreach (var exposure in bracket.Exposures)
                {
                    realm.Remove(exposure);
                }
                realm.Remove(bracket);
            });
            SelectedCustomBracket = null;
            SelectedExposure = null;
        }

        /// <summary>
        /// Removes the selected exposure from the realm and from the bracket that holds it.
        /// </summary>
        public void RemoveSelectedExposure()
        {
            var exposure = SelectedExposure;
            if (exposure == null)
            {
                return;
            }
            realm.Write(() =>
            {
                foreach (var bracket in CustomBrackets)
                {
                    bracket.Exposures.Remove(exposure);
                }
                realm.Remove(exposure);
            });
            SelectedExposure = null;
        }
    }
}
