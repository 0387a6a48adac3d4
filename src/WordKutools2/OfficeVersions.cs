/*
 * Version-specific behavior is chosen through overrides: the base reports version 0, returns the
 * ribbon XML resource and sets up no command bars, and the 2016 subclass reports 16 while reusing
 * the base ribbon XML.
 */
using System;
using WordKutools2.Properties;

namespace WordKutools2
{
    public class OfficeVersions
    {
        public virtual int Version()
        {
            return 0;
        }

        public virtual string GetRibbonXML()
        {
            return WordKutools2.Properties.XMLResources.RibbonXML;
        }

        public virtual void InitCommandBars()
        {
            
        }
    }

    public class OfficeVersion2016 : OfficeVersions
    {
        public override int Version()
        {
            return 16;
        }

        public override string GetRibbonXML()
        {
            return base.GetRibbonXML();
        }

       

    }
}
