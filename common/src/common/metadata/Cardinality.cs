/*
 * Holds a minimum and maximum count and validates the pair through setCardinality, which the
 * constructor calls after zeroing both fields. ToString, Equals, GetHashCode and the isFixed and
 * isAggregation tests are all derived from the two bounds. setMinValue and setMaxValue assign a
 * single bound without running the checks in setCardinality.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;

namespace com.selrorex.common.metadata
{
    public class Cardinality : java.io.Serializable
    {
        public static String COPYRIGHT = "(c) Jalvator 2000-2003";

        private const long serialVersionUID = -4770518540321329419L;

        //***********************************
        /** Member variables */

        private int minValue;
        private int maxValue;

        //***********************************
        /** Overriden methods */
        /**
         * Returns a String representation of min and max cardinality.
         *
         * @return  a String representation of minimum and maximum cardinality
         */
        public override String ToString() {
            return "min/max=" + minValue + "/" + maxValue;
        }

        /** What constitutes equality between two cardinalities? */
        public override Boolean Equals(System.Object obj) {
            // Any object that is not a Cardinality, null included, compares unequal.
            if (obj is Cardinality) {
                Cardinality otherCardinality = (Cardinality)obj;
                return ((minValue == otherCardinality.getMinValue()) &&
                        (maxValue == otherCardinality.getMaxValue()));
            }
            else 
                return false;
        }

        /// <summary>
        /// Summing the bounds keeps equal cardinalities on equal hashes; different pairs may
        /// collide, for example 1/3 and 2/2 both give 4, and Equals still tells them apart.
        /// </summary>
        public override int GetHashCode() { return minValue + maxValue; }

        public Cardinality(int minValue, int maxValue) 
        {
            this.initFields();
            this.setCardinality(minValue, maxValue);
        }

        public virtual void setCardinality(int minValue, int maxValue) 
        {
            // Rejects negatives, min above max, and a fixed count of Int32.MaxValue: (2,1) and
            // (-1,3) throw, (5,5) and (0,Int32.MaxValue) are accepted,
            // (Int32.MaxValue,Int32.MaxValue) throws.
            if (minValue > maxValue 
                || (minValue == maxValue && maxValue == Int32.MaxValue) 
                || (minValue < 0 || maxValue < 0)) 
	        {
                throw new MetadataInvalidCardinalityException("Invalid values for min/max (" + minValue + ".." + maxValue + ")");
            }

            // Fields change only after every check passes, so a rejected call leaves the previous
            // bounds intact.
            this.minValue = minValue;
            this.maxValue = maxValue;
        }

        /** Returns the minValue. */
        public virtual int getMinValue() {
            return minValue;
        } //getMinValue

        /** Returns the maxValue. */
        public virtual int getMaxValue() {
            return maxValue;
        } //getMaxValue

        /** Returns true when cardinality minValue=maxValue otherwise, false. */
        public virtual Boolean isFixed() {
            return minValue == maxValue;
        } //isFixed

        /** Returns true if: maxValue > 1. */
        public virtual Boolean isAggregation() {
            // Only the upper bound matters: 0..1 gives false, 0..2 and 1..5 give true.
            return maxValue > 1;
        } //isAggregation

        /** Sets the minValue. */
        public virtual void setMinValue(int newMinValue) {
            minValue = newMinValue;
        } //setMinValue

        /** Sets the maxValue. */
        public virtual void setMaxValue(int newMaxValue) {
            maxValue = newMaxValue;
        } //setMaxValue            

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void initFields()
        {
            this.minValue = 0;
            this.maxValue = 0;
        }

        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);            
            // A shallow copy is enough here because both fields are ints, so the copy shares no
            // state with this instance.
            return base.MemberwiseClone();
        }
    }

}  //com.selrorex.common.metadata
