using System;
using System.Reflection;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;

namespace StrongNamePermisson
{
    public class OtherStrongName
    {
		public string hello;

        public OtherStrongName()
        {
			hello = "Hello from OtherStrongName";

			// Set up an evidence to match called assembly
			Type thisType = this.GetType();   
			Evidence ev = thisType.Assembly.Evidence;
			// Starts empty; the public key, name and version set below make up the identity every
			// caller on the stack must carry for Demand to pass.
			StrongNameIdentityPermission pe = new StrongNameIdentityPermission(PermissionState.None);
			StrongName key = null;
			foreach (object hostEvidence in ev)
			{  
				Type hostEvType = hostEvidence.GetType();
				if (hostEvType == typeof(StrongName)) 
					key = (StrongName) hostEvidence;
			}    
			// If the assembly carries no StrongName evidence, key is still null here and this line
			// throws NullReferenceException.
			pe.PublicKey = key.PublicKey;

			// Get evidence within CurrentDomain
			ev = AppDomain.CurrentDomain.Evidence;

			// Check against CurrentDomain
			foreach (object hostEvidence in ev)
			{  
				Type hostEvType = hostEvidence.GetType();
				// The key from this assembly is replaced only when the domain has StrongName
				// evidence, so the demand below may end up checking this assembly's own name and
				// version.
				if (hostEvType == typeof(StrongName)) key = (StrongName) hostEvidence;
			}
			pe.Version = key.Version;
			pe.Name = key.Name;

			// this should fail if the name didn't match
			pe.Demand();
        }

		public OtherStrongName(string name, Version version)
		{
			hello = "Hello from OtherStrongName";

			// Set up an evidence to match called assembly
			Type thisType = this.GetType();   
			Evidence ev = thisType.Assembly.Evidence;
			StrongNameIdentityPermission pe = new StrongNameIdentityPermission(PermissionState.None);
			StrongName key = null;
			foreach (object hostEvidence in ev)
			{  
				Type hostEvType = hostEvidence.GetType();
				if (hostEvType == typeof(StrongName)) 
					key = (StrongName) hostEvidence;
			}    
			pe.PublicKey = key.PublicKey;

			// this should fail if the name didn't match
			pe.Version = version;
			// The caller's name and version are combined with this assembly's public key.
			pe.Name = name;
			pe.Demand();

		}
    }
}
