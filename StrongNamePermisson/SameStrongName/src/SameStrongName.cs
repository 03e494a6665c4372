using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;


namespace StrongNamePermisson
{
	// SameStrongName object to be loaded
	public class SameStrongName
	{
		public string hello;

	    // method to demand SameStrongName app domain permission
        public SameStrongName()
        {	hello = "Hello from SameStrongName";
		StrongName s = null;
	    try 
	    {
		// Demand strong name based on host assembly itself

		// 1. find out the evidence of SameStrongName
		Type t = this.GetType();
		Evidence ev = t.Assembly.Evidence;
		StrongNameIdentityPermission pr = new StrongNameIdentityPermission(PermissionState.None);
		// Only an exact StrongName type matches, and the last one found wins.
		foreach(object e in ev) { if (e.GetType() == typeof(StrongName)) s = (StrongName)e; }
		// The key must be copied now, before s is overwritten with the domain's StrongName.
		pr.PublicKey = s.PublicKey;

		// 2. find out the evidence of demanding app domain
		ev = System.AppDomain.CurrentDomain.Evidence;
		// The same variable is reused, so if the domain evidence holds no StrongName, the name and
		// version below come from this assembly's own StrongName.
		foreach(object e in ev) { if (e.GetType() == typeof(StrongName)) s = (StrongName)e; }
		pr.Version = s.Version;
		pr.Name = s.Name;

		// 3. demand permission
		pr.Demand();
	    }
	    catch ( SecurityException e ) 
	    {	Console.WriteLine(s.PublicKey);
		Console.WriteLine(s.Name);
		Console.WriteLine(s.Version);
	        Console.WriteLine("Exception occured : " + e );
	        throw;
	    }
	}
	
	// method to demand SameStrongName permission when created
	public SameStrongName(string name, Version version)
        {	hello = "Hello from SameStrongName";
		StrongName s = null;
	    try 
	    {
                // Demand strong name based on custom assembly name and version

		// 1. find out the evidence of this
		Type t = this.GetType();
		Evidence ev = t.Assembly.Evidence;
		StrongNameIdentityPermission pr = new StrongNameIdentityPermission(PermissionState.None);
		foreach(object e in ev) { if (e.GetType() == typeof(StrongName)) s = (StrongName)e; }
		pr.PublicKey = s.PublicKey;

		// 2. use the given name and version of demanding assembly
		pr.Version = version;
		pr.Name = name;

		// 3. demand permission
		pr.Demand();
	    }
	    catch ( SecurityException e ) 
	    {	Console.WriteLine(s.PublicKey);
		// These print this assembly's StrongName, not the name and version that were passed in.
		Console.WriteLine(s.Name);
		Console.WriteLine(s.Version);
	        Console.WriteLine("Exception occured : " + e );
	        throw;
	    }	
	}
   
		
}
}
