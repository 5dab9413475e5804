/*
 * Declares the automation contract for the AutoGRAPH application as one interface, plus a
 * ResponseType enum that picks JSON or XML for result answers. Members are grouped by area: groups
 * and cars, checkpoints, trip computing, fields computing, trips with their entries and coordinate
 * entries, data export, extended properties, display and time requests. Most areas pair a
 * read-only count with a settable index and a run of read-only values. The interface fixes no call
 * order; how an index relates to the other members of its area is up to each implementation.
 * Yes/no arguments are ints rather than bools, and bulk results are typed as object.
 */
using System;
using System.Windows.Forms;

namespace AutoGRAPHHTTP2OLE {

    /// <summary>
    /// Every member is public by interface rules, so each implementing class must supply all of
    /// them. Adding a member without a default body breaks every existing implementation.
    /// </summary>
    public interface IAutoGRAPHAutomation {

        // Common properties

        string CurrentVersion { get; }
        string GroupFileName { get; }
        string CurrentGroupFileName { get; }

        int GroupsNum { get; }

        /// <summary>
        /// GroupIndex is settable while GroupsNum is read-only. The contract states no range for
        /// the index and does not say whether it is zero- or one-based, so check the implementation
        /// before bounding it by GroupsNum.
        /// </summary>
        int GroupIndex { get; set; }
        int GroupCarsNum { get; }

        string GroupName { get; }
        string GroupAddress { get; }
        string GroupContacts { get; }


        int CarIndex { get; set; }
        /// <summary>
        /// The methods below identify a car by a group file name plus an int CarDevice, not by
        /// CarIndex. This int is the type that ties these properties to those parameters.
        /// </summary>
        int CarDevice { get; }
        int CurrentCarDevice { get; }

        string CarModel { get; }
        string CarNumber { get; }
        string CarAlias { get; }
        string CarTelNum { get; }
        string CarDrivers { get; }

        double CarLatitude { get; }
        double CarLongitude { get; }
        double CarCourse { get; }
        double CarSpeed { get; }
        string CarPlacement { get; }

        /// <summary>
        /// Times are passed as strings in both directions, for example as LastTime to
        /// StartComputing. Their format is not fixed by the signatures.
        /// </summary>
        string CarParkTime { get; }
        string CarLastTime { get; }
        string CarLastATime { get; }
        int CarFlags { get; }

        /// <summary>
        /// The eight sensors are separate members rather than an array. The same run of eight
        /// repeats for trip sensors, coordinate-entry sensors and LLS values, so adding a ninth
        /// means adding members in each run.
        /// </summary>
        int CarSensor1 { get; }
        int CarSensor2 { get; }
        int CarSensor3 { get; }
        int CarSensor4 { get; }
        int CarSensor5 { get; }
        int CarSensor6 { get; }
        int CarSensor7 { get; }
        int CarSensor8 { get; }

        // Common methods

        void ShowApplication();
        void HideApplication();
        /// <summary>
        /// Because the parameter is an int, the longest pause that can be requested is int.MaxValue
        /// milliseconds, about 24.8 days.
        /// </summary>
        void Sleep(int Milliseconds);

        // Cars methods

        void GoToCarLastPosition(string GroupFileName, int CarDevice);
        void GoToCarLastTrack(string GroupFileName, int CarDevice);

        /// <summary>
        /// PropDefault, CreateAlways and WaitForCompleted are ints used as switches. The signature
        /// does not restrict them to 0 and 1.
        /// </summary>
        void ExportCarsToFile(string FileName, int PropDefault, string Placemark, int CreateAlways, int WaitForCompleted);
        /// <summary>
        /// Only latitude and longitude can be set through this method, while CurrentAltitude below
        /// is read-only and has no matching parameter.
        /// </summary>
        void SetCurrentCoords(double Latitude, double Longitude);

        double CurrentLatitude { get; }
        double CurrentLongitude { get; }
        double CurrentAltitude { get; }

        // ChPs properties

        int CheckPointsNum { get; }

        int CheckPointIndex { get; set; }
        int CurrentCheckPointIndex { get; }

        /// <summary>
        /// Unlike the car values, the checkpoint values have setters, so callers can change them as
        /// well as read them.
        /// </summary>
        string CheckPointName { get; set; }
        string CheckPointAddress { get; set; }
        string CheckPointID { get; set; }

        double CheckPointLatitude { get; set; }
        double CheckPointLongitude { get; set; }
        int CheckPointRadius { get; set; }
        int CheckPointFixTime { get; set; }
        int CheckPointWeekDays { get; set; }

        string CarCheckPointsFile { get; }
        string CarGeoZonesFile { get; }
        string WorkDirectory { get; }


        // ChPs methods

        void LoadChPFromFile(string FileName);
        void SaveChPToFile(string FileName);

        void ClearCheckPoints();

        void AddCheckPoint(string Name, string ID, double Latitude, double Longitude);
        /// <summary>
        /// The Ex form differs only by the extra FixTime int. Neither form takes Radius or
        /// WeekDays, which appear only as settable properties above.
        /// </summary>
        void AddCheckPointEx(string Name, string ID, double Latitude, double Longitude, int FixTime);

        /// <summary>
        /// No argument names the checkpoint to delete, and the contract does not say which one is
        /// affected.
        /// </summary>
        void DeleteCheckPoint();

        // Computing properties

        int ComputingBusy { get; }
        int ComputingPercents { get; }
        int ComputingCheck { get; }


        // Computing methods

        void SetCarChPParameters(string GroupFileName, int CarDevice, int CarDefault, string CarCheckPointsFile,
        int CarCallPointsByPark, int CarCallPointsByParkTime, int CarCallPointsBySens, int CarCallPointsBySensIndex,
        int CarCallPointsBySensTime, string CarGeoZonesFile);
        /// <summary>
        /// Together with SetCarIndexByDevice further down, these are the two setters that take a
        /// key instead of an index.
        /// </summary>
        void SetGroupIndexByFileName(string GroupFileName);
        void StartComputing(string GroupFileName, int CarDevice, string LastTime, int TakeTripsSetup);
        /// <summary>
        /// WaitForComputing takes FirstTime and DataSource, but StartComputing does not, so the two
        /// calls are not interchangeable.
        /// </summary>
        void WaitForComputing(string GroupFileName, int CarDevice, string FirstTime, string LastTime, string DataSource, int TakeTripsSetup);

        /// <summary>
        /// The timeout is a settable int with no unit stated in the contract.
        /// </summary>
        int ComputingTimeout { get; set; }


        // Fields Computing properties

        int FieldsComputingBusy { get; }
        int FieldsComputingPercents { get; }
        int FieldsComputingCheck { get; }
        int FieldsComputingTotalPercents { get; }

        string FieldsList { get; set; }


        // Fields Computing methods

        void StartFieldsComputing(string GroupFileName, int CarDevice, string FirstTime, string LastTime, string DataSource,
        double WorkWidth, int WorkSensor);
        /// <summary>
        /// Start and WaitFor share one parameter list here. The Ex forms below replace the file
        /// name and device with Type and DevicesList, and pass widths, offsets and sensors as
        /// strings whose list format the signature does not fix.
        /// </summary>
        void WaitForFieldsComputing(string GroupFileName, int CarDevice, string FirstTime, string LastTime, string DataSource,
        double WorkWidth, int WorkSensor);
        void StartFieldsComputingEx(int Type, string DevicesList, string FirstTime, string LastTime, string DataSource,
        string WorkWidths, string WorkOffsets, string WorkSensors);
        void WaitForFieldsComputingEx(int Type, string DevicesList, string FirstTime, string LastTime, string DataSource,
        string WorkWidths, string WorkOffsets, string WorkSensors);

        int FieldsComputingTimeout { get; set; }

        // Trips, entries and routes properties

        int TripsNum { get; }
        int TripIndex { get; set; }
        int CurrentTripIndex { get; }

        int TripCase { get; }
        string TripStartName { get; }
        string TripStartAddress { get; }
        string TripStartIDP { get; }
        double TripStartLongitude { get; }
        double TripStartLatitude { get; }
        string TripStartRealTime { get; }
        string TripStartRegTime { get; }
        string TripEndName { get; }
        string TripEndAddress { get; }
        string TripEndIDP { get; }
        double TripEndLongitude { get; }
        double TripEndLatitude { get; }
        string TripEndRealTime { get; }
        string TripEndRegTime { get; }
        double TripDistance { get; }
        /// <summary>
        /// The Cont values are strings, while distance and speed are doubles.
        /// </summary>
        string TripRealCont { get; }
        string TripRegCont { get; }
        string TripMoveCont { get; }
        string TripParkCont { get; }
        double TripMaxSpeed { get; }
        double TripAverSpeed { get; }
        string TripRouteName { get; }

        string TripDriverName { get; }
        string TripDriverID { get; }
        string TripImplementNames { get; }
        string TripImplementIDs { get; }

        /// <summary>
        /// There are two motors with four values each, followed by eight sensors. Each sensor has
        /// an int counter, a double distance and a string Cont.
        /// </summary>
        double TripMotor1Hours { get; }
        double TripMotor1MoveHours { get; }
        double TripMotor1ParkHours { get; }
        double TripMotor1Fuel { get; }
        double TripMotor2Hours { get; }
        double TripMotor2MoveHours { get; }
        double TripMotor2ParkHours { get; }
        double TripMotor2Fuel { get; }
        int TripSensor1Cntr { get; }
        double TripSensor1Distance { get; }
        string TripSensor1Cont { get; }
        int TripSensor2Cntr { get; }
        double TripSensor2Distance { get; }
        string TripSensor2Cont { get; }
        int TripSensor3Cntr { get; }
        double TripSensor3Distance { get; }
        string TripSensor3Cont { get; }
        int TripSensor4Cntr { get; }
        double TripSensor4Distance { get; }
        string TripSensor4Cont { get; }
        int TripSensor5Cntr { get; }
        double TripSensor5Distance { get; }
        string TripSensor5Cont { get; }
        int TripSensor6Cntr { get; }
        double TripSensor6Distance { get; }
        string TripSensor6Cont { get; }
        int TripSensor7Cntr { get; }
        double TripSensor7Distance { get; }
        string TripSensor7Cont { get; }
        int TripSensor8Cntr { get; }
        double TripSensor8Distance { get; }
        string TripSensor8Cont { get; }

        double TripTank1StartLevel { get; }
        double TripTank1EndLevel { get; }
        double TripTank2StartLevel { get; }
        double TripTank2EndLevel { get; }
        double TripTank3StartLevel { get; }
        double TripTank3EndLevel { get; }
        double TripTank4StartLevel { get; }
        double TripTank4EndLevel { get; }

        /// <summary>
        /// The entry members mirror the trip members but add EntryID and EntryParkCntr. They have
        /// no Reg times, route, driver, implement or sensor members.
        /// </summary>
        int TripEntriesNum { get; }
        int EntryIndex { get; set; }
        int EntryID { get; }
        string EntryStartName { get; }
        string EntryStartAddress { get; }
        string EntryStartIDP { get; }
        double EntryStartLongitude { get; }
        double EntryStartLatitude { get; }
        string EntryStartRealTime { get; }
        string EntryEndName { get; }
        string EntryEndAddress { get; }
        string EntryEndIDP { get; }
        double EntryEndLongitude { get; }
        double EntryEndLatitude { get; }
        string EntryEndRealTime { get; }
        double EntryDistance { get; }
        int EntryParkCntr { get; }
        string EntryRealCont { get; }
        string EntryMoveCont { get; }
        string EntryParkCont { get; }
        double EntryMaxSpeed { get; }
        double EntryAverSpeed { get; }

        double EntryMotor1Hours { get; }
        double EntryMotor1MoveHours { get; }
        double EntryMotor1ParkHours { get; }
        double EntryMotor1Fuel { get; }
        double EntryMotor2Hours { get; }
        double EntryMotor2MoveHours { get; }
        double EntryMotor2ParkHours { get; }
        double EntryMotor2Fuel { get; }

        double EntryTank1StartLevel { get; }
        double EntryTank1EndLevel { get; }
        double EntryTank2StartLevel { get; }
        double EntryTank2EndLevel { get; }
        double EntryTank3StartLevel { get; }
        double EntryTank3EndLevel { get; }
        double EntryTank4StartLevel { get; }
        double EntryTank4EndLevel { get; }

        int TripCrdEntriesNum { get; }
        int CrdEntryIndex { get; set; }

        /// <summary>
        /// SetCrdEntryIndexByTime, declared below, takes a time string in the same string form as
        /// this property.
        /// </summary>
        string CrdEntryTime { get; }
        double CrdEntryLatitude { get; }
        double CrdEntryLongitude { get; }

        double CrdEntryDistance { get; }
        double CrdEntrySpeed { get; }
        int CrdEntryFlags { get; }

        int CrdEntrySensor1 { get; }
        int CrdEntrySensor2 { get; }
        int CrdEntrySensor3 { get; }
        int CrdEntrySensor4 { get; }
        int CrdEntrySensor5 { get; }
        int CrdEntrySensor6 { get; }
        int CrdEntrySensor7 { get; }
        int CrdEntrySensor8 { get; }

        /// <summary>
        /// LLS1 to LLS8 form a second run of eight ints, kept apart from CrdEntrySensor1 to
        /// CrdEntrySensor8.
        /// </summary>
        int CrdEntryLLS1 { get; }
        int CrdEntryLLS2 { get; }
        int CrdEntryLLS3 { get; }
        int CrdEntryLLS4 { get; }
        int CrdEntryLLS5 { get; }
        int CrdEntryLLS6 { get; }
        int CrdEntryLLS7 { get; }
        int CrdEntryLLS8 { get; }

        string CrdEntryGeoZName { get; }
        string CrdEntryGeoZAddress { get; }
        string CrdEntryGeoZID { get; }

        string CrdEntryChPName { get; }
        string CrdEntryChPAddress { get; }
        string CrdEntryChPID { get; }

        string CrdEntryDriverName { get; }
        string CrdEntryDriverID { get; }

        /// <summary>
        /// These counts for sensor pairs 1-2, 3-4, 5-6 and 7-8 line up with Counters12Array to
        /// Counters78Array further down.
        /// </summary>
        int TripCntr12EntriesNum { get; }
        int TripCntr34EntriesNum { get; }

        int TripCntr56EntriesNum { get; }
        int TripCntr78EntriesNum { get; }

        // Trips, entries and routes methods

        void SetCrdEntryIndexByTime(string Time);

        /// <summary>
        /// These are properties even though they sit under the methods heading. Placement inside an
        /// interface has no effect on the compiler.
        /// </summary>
        string EntryStartType { get; }
        string EntryStartChannel { get; }
        string EntryStartPlanTime { get; }
        string EntryEndType { get; }
        string EntryEndChannel { get; }
        string EntryEndPlanTime { get; }
        string EntryPlanCont { get; }

        /// <summary>
        /// These results are typed as object, so callers must cast them. The contract fixes no
        /// element type.
        /// </summary>
        object TrackCrdsArray { get; }
        object Counters12Array { get; }
        object Counters34Array { get; }

        object Counters56Array { get; }
        object Counters78Array { get; }

        // Data Export properties

        string CarHandle { get; }
        /// <summary>
        /// This string form of the track sits alongside TrackCrdsArray above.
        /// </summary>
        string TrackCrdsStr { get; }
        string CarRoute { get; }

        // Data Export methods

        void ExportTrackToFile(string FileName, int PropDefault, string Placemark, int TrackThick, int TrackColorIndex,
        int IconTypes, int TimeOffset, int CreateAlways, int WaitForCompleted);
        void ExportListToFile(string FileName, string ListKind, int CreateAlways);

        void CmnExPropertySet(string PropertyName);
        /// <summary>
        /// CarExPropertySet adds a SerNum int that CmnExPropertySet does not have. The contract
        /// itself does not link these methods to the CmnExPropertyValue and CarExPropertyValue
        /// properties below.
        /// </summary>
        void CarExPropertySet(string PropertyName, int SerNum);

        // Trips, entries and routes extended properties

        int PropertyCheck { get; }

        string PropertyName { get; set; }
        string PropertyValue { get; set; }

        string CmnExPropertyValue { get; set; }
        string CarExPropertyValue { get; set; }

        // Extended methods

        void WaitForInitializing();
        void SetCarIndexByDevice(int CarDevice);
        /// <summary>
        /// The password is passed as a plain string argument.
        /// </summary>
        void EnterPassword(string Password);
        void ExportDataToFile(string FileName, int CreateAlways);

        // Trips, entries and routes extended properties

        string TripEntriesListTypeName { get; set; }
        string TripEntriesListKindName { get; set; }

        // Display operations

        void ShowAddress(string City, string House);
        /// <summary>
        /// MaxDistance is an int while the coordinates are doubles, and the contract names no unit.
        /// </summary>
        void FindNearestAddress(double Latitude, double Longitude, int MaxDistance);

        // TimeRequest operations

        string CurrentTime { get; }
        /// <summary>
        /// The car is chosen by device number only, with no group file name as in
        /// GoToCarLastPosition.
        /// </summary>
        void ReceiveOnlineData(int CarDevice);
    }

    /// <summary>
    /// The enum values are given explicitly, so their numbers stay 0 and 1 even if the members are
    /// reordered. Casting any other int to ResponseType still compiles and yields an unnamed value.
    /// </summary>
    public enum ResponseType {
        Json = 0,      // use json format for result answer
        Xml = 1        // use xml format for result answer
    }

}//ns
