using System;

namespace MaxExplorerBindings
{
    /// <summary>
    /// Name that can be sorted by concatenating the base name with a numeric value as in "Damper5"
    /// </summary>
    public class SortableName : IComparable
    {
        /// <summary>
        /// Splits name into base name and numeric suffix
        /// </summary>
        /// <param name="_name">The original full name</param>
        public SortableName(string _name)
        {
            // A name with no digits at the end, or an empty name, gets suffix 0 and keeps the
            // whole name as its base name.
            mFullName = _name;

            int numberStart = GetNameNumericPartIndex();
            if (0 > numberStart)
            {
                mNumericSuffix = 0;
                mBaseName = mFullName;
            }
            else
            {
                mBaseName = mFullName.Substring(0, numberStart);
                try
                {
                    // The catches cover a digit run too long for UInt64, and digits that
                    // char.IsDigit accepts but Parse rejects. In either case the whole name is
                    // treated as having no number.
                    mNumericSuffix = UInt64.Parse(mFullName.Substring(numberStart));
                }
                catch (OverflowException)
                {
                    mNumericSuffix = 0;
                    mBaseName = mFullName;
                }
                catch (FormatException)
                {
                    mNumericSuffix = 0;
                    mBaseName = mFullName;
                }
            }
        }

        /// <see cref="IComparable.CompareTo"/>
        public virtual int CompareTo(Object obj)
        {
            int rc;

            // Passing a different type throws InvalidCastException, and passing null throws
            // NullReferenceException.
            SortableName name = (SortableName)obj;
            // Base names are compared as strings first, using the current culture. The suffix only
            // breaks ties, so "Damper5" sorts before "Damper10". "Damper05" and "Damper5" compare
            // as equal.
            int baseRc = mBaseName.CompareTo(name.BaseName);
            if (0 == baseRc)
            {
                if (mNumericSuffix > name.NumericSuffix)
                    rc = 1;
                else if (mNumericSuffix < name.NumericSuffix)
                    rc = -1;
                else
                    rc = 0;
            }
            else
                rc = baseRc;

            return rc;
        }

        /// <see cref="Object.ToString"/>
        public override string ToString()
        {
            return mFullName;
        }

        /// <summary>Base Name</summary>
        public string BaseName
        {
            get
            {
                return mBaseName;
            }
        }

        /// <summary>Numeric Suffix</summary>
        public UInt64 NumericSuffix
        {
            get
            {
                return mNumericSuffix;
            }
        }

        /// <summary>
        /// Extracts the numeric portion of a name
        /// </summary>
        /// <returns>
        /// -1 if there is none, the first index of the numeric section if there is one
        /// </returns>
        private int GetNameNumericPartIndex()
        {
            int rc;
            int n= mFullName.Length;
            int i= n - 1;
            // Scans backwards over the run of trailing digits. For "Box12", i stops at 2, the
            // index of 'x', so the number starts at index 3.
            while (0 <= i && char.IsDigit(mFullName, i)) 
                i--;

            // If i has not moved, the last character is not a digit and there is no number.
            if(n-1 == i)
                rc= -1;
            else
                rc= i + 1;

            return rc; 
        }

        /// <summary>
        /// Base name
        /// </summary>
        private string mBaseName;

        /// <summary>
        /// Numberic part of the name
        /// </summary>
        private UInt64 mNumericSuffix;
        
        /// <summary>
        /// The original full name
        /// </summary>
        private string mFullName;
    }
}
