/*
 * Describes one indicator in full, from identity and unit through its data range, display
 * precision, reference info and latest value, plus a slot index and a check flag. Every member is
 * a virtual property over its own private field, so subclasses may override any accessor. There
 * are no JSON attributes, so a serializer uses the property names as keys. ProDefineDetailSimplify
 * carries a subset of the same values under short keys.
 */
using System;

namespace GalmeDor
{
    public class ProDefineDetail
    {
        private string _quotaId;
        private string _quotaName;
        private string _unit;
        private string _source;
        private string _frequency;
        private string _valueType;
        private string _dataStart;
        private string _dataLatest;
        private string _DataState;

        /// <summary>
        /// Int fields such as _precision and _myIndex default to 0, and _checkState defaults to
        /// false, when nothing sets them. A 0 therefore cannot be told apart from an unset value.
        /// </summary>
        private int _precision;
        private string _TypeCode;
        private string _referInfo;
        /// <summary>
        /// Its counterpart in ProDefineDetailSimplify is named DataType, not ReferType, so any code
        /// that moves values between the two shapes must map the name by hand.
        /// </summary>
        private DATA_CALC_TYPE _ReferType;
        private string _latestData;
        private int _myIndex;
        private bool _checkState;

        public virtual string quotaId { get => _quotaId; set => _quotaId = value; }
        public virtual string quotaName { get => _quotaName; set => _quotaName = value; }
        public virtual string unit { get => _unit; set => _unit = value; }
        public virtual string source { get => _source; set => _source = value; }
        public virtual string frequency { get => _frequency; set => _frequency = value; }
        public virtual string valueType { get => _valueType; set => _valueType = value; }
        public virtual string dataStart { get => _dataStart; set => _dataStart = value; }
        public virtual string dataLatest { get => _dataLatest; set => _dataLatest = value; }
        public virtual string DataState { get => _DataState; set => _DataState = value; }
        public virtual int precision { get => _precision; set => _precision = value; }
        public virtual string TypeCode { get => _TypeCode; set => _TypeCode = value; }
        public virtual string referInfo { get => _referInfo; set => _referInfo = value; }
        public virtual DATA_CALC_TYPE ReferType { get => _ReferType; set => _ReferType = value; }
        public virtual string latestData { get => _latestData; set => _latestData = value; }
        public virtual int myIndex { get => _myIndex; set => _myIndex = value; }
        public virtual bool checkState { get => _checkState; set => _checkState = value; }
    }
}
