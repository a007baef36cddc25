using System;
using System.Collections.Generic;
using System.Linq;

namespace EQ_Item
{
    /// <summary>
    /// Represents the types of bonus described by a BonusModule.
    /// </summary>
    public enum BonusType
    { 
        /// <summary>
        /// Represents Bonus of fixed type.
        /// </summary>
        Fixed, 
        /// <summary>
        /// Represents Bonus of percent type.
        /// </summary>
        Percent, 
        /// <summary>
        /// Represents Bonus of both types.
        /// </summary>
        Both, 
        /// <summary>
        /// Represents non-existent Bonus.
        /// </summary>
        NotPresent
    };
    /// <summary>
    /// Represents any number of "name-value" pair of a bonus.
    /// </summary>
    public sealed class BonusModule
    {
        /// <summary>
        /// A name may appear in either dictionary, in both, or in neither; Keys records each name
        /// once, whichever dictionary it went into.
        /// </summary>
        private Dictionary<string, float> FixedBonus;
        private Dictionary<string, float> PercentBonus;
        /// <summary>
        /// Creates a new BonusModule.
        /// </summary>
        public BonusModule()
        {
            FixedBonus = new Dictionary<string, float>();
            PercentBonus = new Dictionary<string, float>();
            // Keys is kept in first-insertion order, which is the order the + operator walks it.
            Keys = new List<string>();
        }
        /// <summary>
        /// Keys of properties. Each key is associated with a "name-FIXED value" or a "name-PERCENTAGE value" or BOTH type pair.
        /// </summary>
        public List<string> Keys 
        { 
            get; 
            private set; 
        }
        /// <summary>
        /// Adds or updates a bonus in an "Fixed" mode.
        /// </summary>
        /// <param name="name">Property bonus name.</param>
        /// <param name="value">Float value.</param>
        public void InsertFixedBonus(string name, float value) 
        {
            // Repeated inserts accumulate rather than overwrite: inserting 5 and then 3 under one
            // name stores 8.
            float newValue = 0;
            if (ContainsFixed(name))
            {
                newValue = FixedBonus[name];
                // Removing and re-adding the entry is equivalent to assigning FixedBonus[name] =
                // newValue + value.
                FixedBonus.Remove(name);
            }
            FixedBonus.Add(name, newValue + value);
            // List.Contains is a linear scan, so every insert costs time proportional to the
            // number of distinct names.
            if (!Keys.Contains(name)) Keys.Add(name);
        }
        /// <summary>
        /// Adds or updates a bonus in an "Percentage" mode.
        /// </summary>
        /// <param name="name">Property bonus name.</param>
        /// <param name="value">Float value.</param>
        public void InsertPercentBonus(string name, float value)
        {
            // Percent values accumulate the same way as fixed ones: 10 and then 15 gives 25. They
            // are kept apart from fixed values under the same name.
            float newValue = 0;
            if (ContainsPercent(name))
            {
                newValue = PercentBonus[name];
                PercentBonus.Remove(name);
            }
            PercentBonus.Add(name, newValue + value);
            // A name already present from a fixed insert is not added to Keys a second time.
            if (!Keys.Contains(name)) Keys.Add(name);
        }
        /// <summary>
        /// Obtains fixed bonus set contained in a BonusModule.
        /// </summary>
        /// <param name="name">Name of bonus.</param>
        /// <param name="value">Nullable value located in corresponding bonus.</param>
        /// <returns>True if found, false if not.</returns>
        public bool TryGetFixedBonus(string name, out float? value)
        {
            bool result;
            // The assignment inside the condition stores the lookup result so it can be returned
            // after value is set.
            if (result = ContainsFixed(name))
                value = FixedBonus[name];
            else
                value = null;
            return result;
        }
        /// <summary>
        /// Obtains percentage bonus set contained in a BonusModule.
        /// </summary>
        /// <param name="name">Name of bonus.</param>
        /// <param name="value">Nullable value located in corresponding bonus.</param>
        /// <returns>True if found, false if not.</returns>
        public bool TryGetPercentBonus(string name, out float? value)
        {
            bool result;
            // A miss sets value to null rather than 0, so an absent bonus can be told apart from a
            // stored zero.
            if (result = ContainsPercent(name))
            {
                value = PercentBonus[name];
            }
            else
                value = null;
            return result;
        }
        /// <summary>
        /// Obtains any bonus set contained in a BonusModule.
        /// </summary>
        /// <param name="name">Name of bonus.</param>
        /// <param name="fixedValue">Nullable fixed value located in corresponding bonus.</param>
        /// <param name="percentValue">Nullable percentage value located in corresponding bonus.</param>
        /// <returns>True if any of both found, false if not.</returns>
        public bool TryGetBonus(string name, out float? fixedValue, out float? percentValue)
        {
            // The |= operator is not short-circuit, so both out values are always assigned, and
            // the result is true if either lookup hits.
            bool result = TryGetFixedBonus(name, out fixedValue);
            result |= TryGetPercentBonus(name, out percentValue);
            return result;
        }
        /// <summary>
        /// Determines whether there is a particular bonus.
        /// </summary>
        /// <param name="name">Name of bonus.</param>
        /// <param name="type">Type of Bonus.</param>
        /// <returns>True if found, false if not.</returns>
        public bool Contains(string name, out BonusType type)
        {
            // Both dictionaries are checked first so that a name present in each reports Both
            // instead of stopping at Fixed.
            if (FixedBonus.ContainsKey(name) && PercentBonus.ContainsKey(name))
            {
                type = BonusType.Both;
                return true;
            }
            else if(FixedBonus.ContainsKey(name))
            {
                type = BonusType.Fixed;
                return true;
            }
            else if(PercentBonus.ContainsKey(name))
            {
                type = BonusType.Percent;
                return true;
            }
            else
            {
                // On a miss the out value is NotPresent and the method returns false.
                type = BonusType.NotPresent;
                return false;
            }
        }
        /// <summary>
        /// Determines whether there is a particular bonus.
        /// </summary>
        /// <param name="name">Name of bonus.</param>
        /// <returns>True if found, false if not.</returns>
        public bool Contains(string name)
        {
            return FixedBonus.ContainsKey(name) || PercentBonus.ContainsKey(name);
        }
        /// <summary>
        /// Determines whether there is a particular bonus of Fixed type.
        /// </summary>
        /// <param name="name">Name of bonus.</param>
        /// <returns>True if found, false if not.</returns>
        public bool ContainsFixed(string name)
        {
            return FixedBonus.ContainsKey(name);
        }
        /// <summary>
        /// Determines whether there is a particular bonus of Percent type.
        /// </summary>
        /// <param name="name">Name of bonus.</param>
        /// <returns>True if found, false if not.</returns>
        public bool ContainsPercent(string name)
        {
            return PercentBonus.ContainsKey(name);
        }
        /// <summary>
        /// Determines if any bonus is present in both modules and adds them.
        /// </summary>
        /// <param name="A">BonusModule of one item.</param>
        /// <param name="B">BonusModule of other item.</param>
        /// <returns>New result Bonus Module.</returns>
        public static BonusModule operator +(BonusModule A, BonusModule B)
        {
            // The result is a new module, and neither operand is changed. Passing a null operand
            // throws when its Keys is read.
            BonusModule result = new BonusModule();
            foreach(string key in A.Keys)
            {
                float? fixedVal, percentVal;
                if(A.TryGetBonus(key, out fixedVal, out percentVal))
                {
                    // Inserting the values back through the Insert methods sums the entries for
                    // any name that appears in both operands. For example, fixed 5 in A and fixed
                    // 3 in B give fixed 8.
                    if (fixedVal.HasValue) result.InsertFixedBonus(key, fixedVal.Value);
                    if (percentVal.HasValue) result.InsertPercentBonus(key, percentVal.Value);
                }
            }
            // Names found only in B come after A's names in the result's Keys.
            foreach (string key in B.Keys)
            {
                float? fixedVal, percentVal;
                if (B.TryGetBonus(key, out fixedVal, out percentVal))
                {
                    if (fixedVal.HasValue) result.InsertFixedBonus(key, fixedVal.Value);
                    if (percentVal.HasValue) result.InsertPercentBonus(key, percentVal.Value);
                }
            }
            return result;
        }
    }
}
