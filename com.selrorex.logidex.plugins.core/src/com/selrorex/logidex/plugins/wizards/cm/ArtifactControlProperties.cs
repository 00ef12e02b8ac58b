/*
 * Scopes property keys to one contributor's control. Each key is prefixed with CONTRIBUTOR, the
 * contributor name, a dot, CONTROL, the control name and a trailing dot. isMyKey selects keys that
 * start with that prefix.
 */
using System;

namespace com.selrorex.logidex.plugins.wizards.cm {
    public class ArtifactControlProperties : BaseWizardProperties {
        public new static string COPYRIGHT;
        public string m_fullyQualifiedContributor;
        public string m_artifactControlName;
        public string m_propertyFilter;
        public ArtifactControlProperties(com.selrorex.automation.asset.CaptureProperties captureProperties, string fullyQualifiedContributor, string artifactControlName) : base(captureProperties) {
            m_fullyQualifiedContributor = fullyQualifiedContributor;
            m_artifactControlName = artifactControlName;
            m_propertyFilter = CaptureWizardProcess.CONTRIBUTOR + m_fullyQualifiedContributor + "." + CaptureWizardProcess.CONTROL + m_artifactControlName + ".";
        }
        public override string formatKey(string key) {
            return m_propertyFilter + key;
        }
        public override bool isMyKey(string key) {
            // An ordinal match at index 0 is a case-sensitive prefix test, so a key equal to the
            // bare prefix also counts as this control's.
            if (key.IndexOf(m_propertyFilter, StringComparison.Ordinal) == 0) {
                return true;
            }
            return false;
        }
    }
}
