namespace ZendeLia {
  using System;

  /// <summary>
  /// Extensions specific to picklists for locations.
  /// </summary>
  public static class dataLocationEx {
    /// <summary>
    /// When the verb "Split Apply" is called on a pick list file that has an empty value (0 or !NotSet), it means
    /// we're going to use the type of the "to" facilities.
    /// </summary>
    /// <param name="theItem"></param>
    /// <returns></returns>
    public static dataLocation.LocType LocTypeSplit(this dataLocation.LocType theItem) {
      // NotSet is treated the same as All, so an unset picklist type always resolves to the
      // licensed plant's default.
      if(theItem == dataLocation.LocType.All) {
        // By default "set" to "All" so we can adjust by facility
        theItem = dataLocation.LocType.All;
      }

      // WasteWater keeps the requested type as is, while Water and PreTreatment collapse All to
      // their single location type.
      switch(ZendeLiaLicense.AppSplit()) {
        case dataFacility.FacilityType.WasteWater:
          if(theItem == dataLocation.LocType.All || theItem == dataLocation.LocType.Location || theItem == dataLocation.LocType.BioSolid || theItem == dataLocation.LocType.BioSite) {
            return theItem;
          }
          break;

        case dataFacility.FacilityType.Water:
          if(theItem == dataLocation.LocType.All || theItem == dataLocation.LocType.Location) {
            return dataLocation.LocType.Location;
          }
          break;
        case dataFacility.FacilityType.PreTreatment:
          if(theItem == dataLocation.LocType.All || theItem == dataLocation.LocType.PreSampPoint) {
            return dataLocation.LocType.PreSampPoint;
          }
          break;
      }

      // Any type that the licensed plant type cannot use, or an unknown plant type, ends up here
      // rather than returning a value.
      throw new NotSupportedException("PickList type \"" + theItem.ToString() + "\" not supported in " + ZendeLiaLicense.AppSplit().ToStringAppName());
    }
  }
}
