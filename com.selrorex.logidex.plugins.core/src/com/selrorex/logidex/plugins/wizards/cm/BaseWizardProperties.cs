/*
 * Gives a subclass its own slice of a shared CaptureProperties store. Reads, writes and presence
 * checks pass each name through formatKey before reaching the store. getPropertyNames filters the
 * store's full key list with isMyKey. formatKey must produce keys that isMyKey accepts, or stored
 * properties won't be listed.
 */
using com.ms.vjsharp.lang;
using System;

namespace com.selrorex.logidex.plugins.wizards.cm {
    public abstract class BaseWizardProperties : com.selrorex.logidex.plugins.extensibility.ICaptureProperties {
        public static string COPYRIGHT;
        public com.selrorex.automation.asset.CaptureProperties m_captureProperties;
        public abstract string formatKey(string key);
        public abstract bool isMyKey(string key);
        public BaseWizardProperties(com.selrorex.automation.asset.CaptureProperties captureProperties) {
            m_captureProperties = captureProperties;
        }
        public virtual java.util.Enumeration getPropertyNames() {
            java.util.Vector matchingNames = new java.util.Vector();
            java.util.Enumeration e = m_captureProperties.getPropertyNames();
            while (e.hasMoreElements()) {
                // Every key from the store is cast to string, so a non-string key would throw
                // here.
                string key = (string)e.nextElement();
                if (isMyKey(key)) {
                    matchingNames.addElement(key);
                }
            }
            // The listed names keep their prefix, unlike the names given to setProperty, and
            // getProperty would prefix them a second time.
            return matchingNames.elements();
        }
        public virtual bool containsProperty(string name) {
            return m_captureProperties.containsProperty(formatKey(name));
        }
        public virtual string getProperty(string name) {
            return m_captureProperties.getProperty(formatKey(name));
        }
        public virtual string getProperty(string name, string defaultValue) {
            return m_captureProperties.getProperty(formatKey(name), defaultValue);
        }
        public virtual void setProperty(string name, string value) {
            m_captureProperties.setProperty(formatKey(name), value);
        }
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
