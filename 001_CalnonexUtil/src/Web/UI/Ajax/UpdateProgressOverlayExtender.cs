/*
 * Extender for an UpdateProgress control that attaches the client behavior
 * Flan.UpdateProgressOverlay, loaded from UpdateProgressOverlay.js. It passes the behavior the
 * client ID of the control to cover and a CSS class. The control to cover is ControlToOverlayID
 * when that is set; otherwise it is the UpdatePanel named by the target's AssociatedUpdatePanelID.
 */
using System.Collections.Generic;
using System.Web.UI;

namespace Calnonex.Util.Web.UI.Ajax
{
    [TargetControlType(typeof(UpdateProgress))]
    public class UpdateProgressOverlayExtender : ExtenderBase
    {
        private string _controlToOverlayID;
        private string _cssClass;

        [System.ComponentModel.Description("CSS class to apply to the UpdateProgress control")]
        public string CssClass
        {
            get
            {
                return _cssClass;
            }
            set
            {
                _cssClass = value;
            }
        }

        [System.ComponentModel.Description("Control that the UpdateProgress control will Overlay. If left blank, the AssociatedUpdatePanelID of the TargetControl is used.")]
        public string ControlToOverlayID
        {
            get
            {
                return _controlToOverlayID;
            }
            set
            {
                _controlToOverlayID = value;
            }
        }

        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
        {
            // The behavior is bound to the target's ClientID, so the script acts on the
            // UpdateProgress element.
            ScriptBehaviorDescriptor descriptor = new ScriptBehaviorDescriptor("Flan.UpdateProgressOverlay", targetControl.ClientID);

            string overlayControlId = GetOverlayControlClientId(targetControl);
            descriptor.AddProperty("controlToOverlay", overlayControlId);
            // CssClass may be null and is passed as is.
            descriptor.AddProperty("targetCssClass", CssClass);

            return new ScriptDescriptor[] { descriptor };
        }

        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            ScriptReference reference = new ScriptReference();
            // The path is resolved from the application root, so the script must exist at that
            // location in the consuming site.
            reference.Path = ResolveClientUrl("~/Resources/Scripts/UpdateProgressOverlay.js");

            return new ScriptReference[] { reference };
        }

        private string GetOverlayControlClientId(Control targetControl)
        {
            // The fallback needs AssociatedUpdatePanelID to name a control that FindControlHelper
            // finds and that is an UpdatePanel. A missing control, or one of another type, throws
            // HttpException.
            if (string.IsNullOrEmpty(ControlToOverlayID))
            {
                UpdateProgress uProgress = targetControl as UpdateProgress;
                UpdatePanel targetUpdatePanel = FindControlHelper(uProgress.AssociatedUpdatePanelID) as UpdatePanel;

                if (targetUpdatePanel == null)
                {
                    throw new System.Web.HttpException(string.Format(Control_Not_Found, uProgress.AssociatedUpdatePanelID, "AssociatedUpdatePanelID", targetControl.ID));
                }

                return targetUpdatePanel.ClientID;
            }
            else
            {
                Control ctrl = FindControlHelper(ControlToOverlayID);
                if (ctrl == null)
                {
                    // This message names the extender's own ID, while the one above names the
                    // target's.
                    throw new System.Web.HttpException(string.Format(Control_Not_Found, ControlToOverlayID, "ControlToOverlayID", this.ID));
                }

                return ctrl.ClientID;
            }
        }
    }
}
