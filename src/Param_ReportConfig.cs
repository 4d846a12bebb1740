/*
 * Holds fourteen on/off report flags, each paired with a presence entry, and turns them into
 * command-line text or reads them back from it. Each property setter stores its value and marks
 * its key in a shared presence dictionary. ToString then walks the flags in a fixed order and
 * appends a lowercased dotted token for each flag that is set to true. FromString does the
 * reverse: it splits the text before the first comma on '.' and sets every flag to true or false
 * depending on whether its token is found. The command classes call both methods on an instance
 * they hold, passing their whole command text through.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Param_ReportConfig
    {
        /// <summary>
        /// Maps each flag's key to whether its setter has run since construction. Keys must match
        /// the literals used in the setters and in ToString exactly, because the dictionary's get
        /// indexer throws KeyNotFoundException for a key the constructor did not add.
        /// </summary>
        Dictionary<string, bool> _paramPresentDict;

        public Param_ReportConfig()
        {
            // Every key starts false so ToString can read any entry without a missing-key failure.
            // A new instance with nothing set renders as an empty string.
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["IncFirstSeenTime"] = false;
            _paramPresentDict["ExcFirstSeenTime"] = false;
            _paramPresentDict["IncLastSeenTime"] = false;
            _paramPresentDict["ExcLastseenTime"] = false;
            _paramPresentDict["IncPC"] = false;
            _paramPresentDict["ExcPC"] = false;
            _paramPresentDict["IncRSSI"] = false;
            _paramPresentDict["ExcRSSI"] = false;
            _paramPresentDict["IncPhase"] = false;
            _paramPresentDict["ExcPhase"] = false;
            _paramPresentDict["IncChannelIndex"] = false;
            _paramPresentDict["ExcChannelIndex"] = false;
            _paramPresentDict["IncTagSeenCount"] = false;
            _paramPresentDict["ExcTagSeenCount"] = false;
        }

        /// <summary>
        /// Each flag follows the same pattern: a backing field plus a setter that also records
        /// presence. Assigning false still marks the key present, although ToString only emits a
        /// flag whose value is true. The two flags of an Inc/Exc pair are independent; setting one
        /// does not change the other.
        /// </summary>
        bool m_IncFirstSeenTime;
        public bool IncFirstSeenTime
        {
            get { return m_IncFirstSeenTime; }
            set 
            { 
                m_IncFirstSeenTime = value;
                _paramPresentDict["IncFirstSeenTime"] = true;
            }
        }

        bool m_ExcFirstSeenTime;
        public bool ExcFirstSeenTime
        {
            get { return m_ExcFirstSeenTime; }
            set 
            { 
                m_ExcFirstSeenTime = value;
                _paramPresentDict["ExcFirstSeenTime"] = true;
            }
        }

        bool m_IncLastSeenTime;
        public bool IncLastSeenTime
        {
            get { return m_IncLastSeenTime; }
            set 
            { 
                m_IncLastSeenTime = value;
                _paramPresentDict["IncLastSeenTime"] = true;
            }
        }

        bool m_ExcLastseenTime;
        public bool ExcLastseenTime
        {
            get { return m_ExcLastseenTime; }
            set 
            { 
                m_ExcLastseenTime = value;
                _paramPresentDict["ExcLastseenTime"] = true;
            }
        }

        bool m_IncPC;
        public bool IncPC
        {
            get { return m_IncPC; }
            set 
            { 
                m_IncPC = value;
                _paramPresentDict["IncPC"] = true;
            }
        }

        bool m_ExcPC;
        public bool ExcPC
        {
            get { return m_ExcPC; }
            set 
            { 
                m_ExcPC = value;
                _paramPresentDict["ExcPC"] = true;
            }
        }

        bool m_IncRSSI;
        public bool IncRSSI
        {
            get { return m_IncRSSI; }
            set 
            { 
                m_IncRSSI = value;
                _paramPresentDict["IncRSSI"] = true;
            }
        }

        bool m_ExcRSSI;
        public bool ExcRSSI
        {
            get { return m_ExcRSSI; }
            set 
            { 
                m_ExcRSSI = value;
                _paramPresentDict["ExcRSSI"] = true;
            }
        }

        bool m_IncPhase;
        public bool IncPhase
        {
            get { return m_IncPhase; }
            set 
            { 
                m_IncPhase = value;
                _paramPresentDict["IncPhase"] = true;
            }
        }

        bool m_ExcPhase;
        public bool ExcPhase
        {
            get { return m_ExcPhase; }
            set 
            { 
                m_ExcPhase = value;
                _paramPresentDict["ExcPhase"] = true;
            }
        }

        bool m_IncChannelIndex;
        public bool IncChannelIndex
        {
            get { return m_IncChannelIndex; }
            set 
            { 
                m_IncChannelIndex = value;
                _paramPresentDict["IncChannelIndex"] = true;
            }
        }

        bool m_ExcChannelIndex;
        public bool ExcChannelIndex
        {
            get { return m_ExcChannelIndex; }
            set 
            { 
                m_ExcChannelIndex = value;
                _paramPresentDict["ExcChannelIndex"] = true;
            }
        }

        bool m_IncTagSeenCount;
        public bool IncTagSeenCount
        {
            get { return m_IncTagSeenCount; }
            set 
            { 
                m_IncTagSeenCount = value;
                _paramPresentDict["IncTagSeenCount"] = true;
            }
        }

        bool m_ExcTagSeenCount;
        public bool ExcTagSeenCount
        {
            get { return m_ExcTagSeenCount; }
            set 
            { 
                m_ExcTagSeenCount = value;
                _paramPresentDict["ExcTagSeenCount"] = true;
            }
        }

        /// <summary>
        /// Appends, in declaration order, a space, a dot and the lowercased flag name for each flag
        /// that is both marked present and true, so the result is either empty or starts with a
        /// space. Example: with ExcPC = false and IncRSSI = true assigned, ExcPC adds nothing and
        /// the result is " .incrssi". The command classes append this text directly after their
        /// lowercased name.
        /// </summary>
        public override String ToString()
        {
            string ret = null;
            StringBuilder ParamString = new StringBuilder();

            if (_paramPresentDict["IncFirstSeenTime"] && IncFirstSeenTime){
                ParamString.Append(" " + ".IncFirstSeenTime".ToLower());
            }
            if (_paramPresentDict["ExcFirstSeenTime"] && ExcFirstSeenTime){
                ParamString.Append(" " + ".ExcFirstSeenTime".ToLower());
            }
            if (_paramPresentDict["IncLastSeenTime"] && IncLastSeenTime){
                ParamString.Append(" " + ".IncLastSeenTime".ToLower());
            }
            if (_paramPresentDict["ExcLastseenTime"] && ExcLastseenTime){
                ParamString.Append(" " + ".ExcLastseenTime".ToLower());
            }
            if (_paramPresentDict["IncPC"] && IncPC){
                ParamString.Append(" " + ".IncPC".ToLower());
            }
            if (_paramPresentDict["ExcPC"] && ExcPC){
                ParamString.Append(" " + ".ExcPC".ToLower());
            }
            if (_paramPresentDict["IncRSSI"] && IncRSSI){
                ParamString.Append(" " + ".IncRSSI".ToLower());
            }
            if (_paramPresentDict["ExcRSSI"] && ExcRSSI){
                ParamString.Append(" " + ".ExcRSSI".ToLower());
            }
            if (_paramPresentDict["IncPhase"] && IncPhase){
                ParamString.Append(" " + ".IncPhase".ToLower());
            }
            if (_paramPresentDict["ExcPhase"] && ExcPhase){
                ParamString.Append(" " + ".ExcPhase".ToLower());
            }
            if (_paramPresentDict["IncChannelIndex"] && IncChannelIndex){
                ParamString.Append(" " + ".IncChannelIndex".ToLower());
            }
            if (_paramPresentDict["ExcChannelIndex"] && ExcChannelIndex){
                ParamString.Append(" " + ".ExcChannelIndex".ToLower());
            }
            // The last pair closes the fixed output order. A new flag needs a constructor key, a
            // property, a branch here and a branch in FromString, all with the same spelling.
            if (_paramPresentDict["IncTagSeenCount"] && IncTagSeenCount){
                ParamString.Append(" " + ".IncTagSeenCount".ToLower());
            }
            if (_paramPresentDict["ExcTagSeenCount"] && ExcTagSeenCount){
                ParamString.Append(" " + ".ExcTagSeenCount".ToLower());
            }
            ret = ParamString.ToString();
            return ret;
        }

        /// <summary>
        /// Resets every flag from text, so all fourteen end up marked present. A null str throws
        /// NullReferenceException from the first Split call. Because '.' and ',' both act as
        /// separators, no option name handled here may contain either character.
        /// </summary>
        public void FromString(String str)
        {
            // Element 0 of the comma split is the whole string when there is no comma, and
            // anything after the first comma is ignored. Example: "inventory .incrssi .incpc"
            // splits into the tokens "inventory ", "incrssi " and "incpc".
            String[] paramToken = str.Split(',')[0].Split('.');
            // The lookups pass mixed-case names while ToString emits lowercase text, so whether
            // the two match depends on how ASCIIUtil.IsNodePresent compares them.
            if (ASCIIUtil.IsNodePresent(paramToken,"IncFirstSeenTime")){
                this.IncFirstSeenTime = true;            
            }else {            
                this.IncFirstSeenTime = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"ExcFirstSeenTime")){
                this.ExcFirstSeenTime = true;            
            }else {            
                this.ExcFirstSeenTime = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"IncLastSeenTime")){
                this.IncLastSeenTime = true;            
            }else {            
                this.IncLastSeenTime = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"ExcLastseenTime")){
                this.ExcLastseenTime = true;            
            }else {            
                this.ExcLastseenTime = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"IncPC")){
                this.IncPC = true;            
            }else {            
                this.IncPC = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"ExcPC")){
                this.ExcPC = true;            
            }else {            
                this.ExcPC = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"IncRSSI")){
                this.IncRSSI = true;            
            }else {            
                this.IncRSSI = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"ExcRSSI")){
                this.ExcRSSI = true;            
            }else {            
                this.ExcRSSI = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"IncPhase")){
                this.IncPhase = true;            
            }else {            
                this.IncPhase = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"ExcPhase")){
                this.ExcPhase = true;            
            }else {            
                this.ExcPhase = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"IncChannelIndex")){
                this.IncChannelIndex = true;            
            }else {            
                this.IncChannelIndex = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"ExcChannelIndex")){
                this.ExcChannelIndex = true;            
            }else {            
                this.ExcChannelIndex = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"IncTagSeenCount")){
                this.IncTagSeenCount = true;            
            }else {            
                this.IncTagSeenCount = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"ExcTagSeenCount")){
                this.ExcTagSeenCount = true;            
            }else {            
                // Assigning false explicitly, rather than leaving the flag alone, means a reused
                // instance cannot keep a true value left over from an earlier parse.
                this.ExcTagSeenCount = false;
            }
            return;
        }
    }
}
