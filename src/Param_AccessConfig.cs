/*
 * Holds selection and summary-notify flags plus a short power value, using the same
 * presence-tracking scheme as the report flags. Setters mark keys, ToString emits only what was
 * marked, and FromString rebuilds the state from the text before the first comma. Unlike the
 * flags, Power carries a value and is emitted whenever it has been set.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BELMEZA
{
    public class Param_AccessConfig
    {
        Dictionary<string, bool> _paramPresentDict;

        public Param_AccessConfig()
        {
            // All five keys start false, so a fresh instance renders as "".
            _paramPresentDict = new Dictionary<string, bool>();
            _paramPresentDict["DoSelect"] = false;
            _paramPresentDict["NoSelect"] = false;
            _paramPresentDict["EnableSummaryNotify"] = false;
            _paramPresentDict["DisableSummaryNotify"] = false;
            _paramPresentDict["Power"] = false;
        }

        bool m_DoSelect;
        public bool DoSelect
        {
            get { return m_DoSelect; }
            set 
            { 
                m_DoSelect = value;
                _paramPresentDict["DoSelect"] = true;
            }
        }

        bool m_NoSelect;
        public bool NoSelect
        {
            get { return m_NoSelect; }
            set 
            { 
                m_NoSelect = value;
                _paramPresentDict["NoSelect"] = true;
            }
        }

        bool m_EnableSummaryNotify;
        public bool EnableSummaryNotify
        {
            get { return m_EnableSummaryNotify; }
            set 
            { 
                m_EnableSummaryNotify = value;
                _paramPresentDict["EnableSummaryNotify"] = true;
            }
        }

        bool m_DisableSummaryNotify;
        public bool DisableSummaryNotify
        {
            get { return m_DisableSummaryNotify; }
            set 
            { 
                m_DisableSummaryNotify = value;
                _paramPresentDict["DisableSummaryNotify"] = true;
            }
        }

        short m_Power;
        /// <summary>
        /// Setting Power, even to 0, marks it present and makes ToString emit it. Nothing unmarks
        /// it short of creating a new instance.
        /// </summary>
        public short Power
        {
            get { return m_Power; }
            set 
            { 
                m_Power = value;
                _paramPresentDict["Power"] = true;
            }
        }

        public override String ToString()
        {
            string ret = null;
            StringBuilder ParamString = new StringBuilder();

            if (_paramPresentDict["DoSelect"] && DoSelect){
                ParamString.Append(" " + ".DoSelect".ToLower());
            }
            if (_paramPresentDict["NoSelect"] && NoSelect){
                ParamString.Append(" " + ".NoSelect".ToLower());
            }
            if (_paramPresentDict["EnableSummaryNotify"] && EnableSummaryNotify){
                ParamString.Append(" " + ".EnableSummaryNotify".ToLower());
            }
            if (_paramPresentDict["DisableSummaryNotify"] && DisableSummaryNotify){
                ParamString.Append(" " + ".DisableSummaryNotify".ToLower());
            }
            // Power is gated only on presence, not on its value. Power = 0 still yields " .power
            // 0", and Power = 30 yields " .power 30".
            if (_paramPresentDict["Power"]){
                ParamString.Append(" " + ".Power".ToLower() + " ");
                ParamString.Append(Power);
            }
            ret = ParamString.ToString();
            return ret;
        }

        /// <summary>
        /// The four flags are each reset to true or false from the tokens. Power is assigned only
        /// when ASCIIUtil.GetNodeValue returns a non-blank value; otherwise it keeps its previous
        /// value and presence. On the fresh instances the command classes create, that means Power
        /// stays unset and is left out of ToString.
        /// </summary>
        public void FromString(String str)
        {
            String val = null;
            String[] paramToken = str.Split(',')[0].Split('.');
            if (ASCIIUtil.IsNodePresent(paramToken,"DoSelect")){
                this.DoSelect = true;            
            }else {            
                this.DoSelect = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"NoSelect")){
                this.NoSelect = true;            
            }else {            
                this.NoSelect = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"EnableSummaryNotify")){
                this.EnableSummaryNotify = true;            
            }else {            
                this.EnableSummaryNotify = false;
            }
            if (ASCIIUtil.IsNodePresent(paramToken,"DisableSummaryNotify")){
                this.DisableSummaryNotify = true;            
            }else {            
                this.DisableSummaryNotify = false;
            }
            val = ASCIIUtil.GetNodeValue(paramToken,"Power");
            if (!ASCIIUtil.isNullOrBlank(val)){
                // This is an unboxing cast, so the parser has to hand back a boxed short for the
                // "short" type name or the cast throws.
                this.Power = (short)(ASCIIUtil.ParseValueTypeFromString(val,"short",""));
            }
            return;
        }
    }
}
