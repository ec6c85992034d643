/*
 * Pairs one VEHICLEDATA record with an sid string in a plain mutable holder; neither property
 * checks its value, and both start null.
 */
using System;

namespace Customize.QuavaVan
{
    public class InsertVehicleDataBean
    {
        private VEHICLEDATA _gVehicleData;

        public VEHICLEDATA gVehicleData
        {
            get { return _gVehicleData; }
            set { _gVehicleData = value; }
        }
        private String _sid;

        public String sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        public InsertVehicleDataBean() { }
    }
}
