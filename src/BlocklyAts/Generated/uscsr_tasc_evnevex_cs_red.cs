/*
 * Raises flags from beacons whose signal value is zero or below: type 0 marks red and arms a 3000
 * "ATSEB" timer, type 1 brakes at once, and type 2 brakes when the optional value is zero or at
 * least the car count. Elapse holds the brake handle at EB_Notch while braking and sets two
 * sounds. Keys cancel the timer and clear the flags.
 */
using System.Windows.Forms;
namespace BlocklyAts {
public class AtsProgram {
dynamic EB_Standby;
dynamic EB_Apply;
dynamic Red_Signal;
ApiProxy _c ;
FunctionCompanion _f ;
dynamic EB_Notch()
{
return C.Add( _c.VSpec_BrakeNotches , 1 ) ;
}
void Reset_Timer() {
EB_Standby = false ;
_f.CancelTimer( "ATSEB" , false ) ;
}
public AtsProgram(ApiProxy c ,FunctionCompanion f ) {
_c = c ;
_f = f ;
}
public void Elapse(  ) {
{
if ( EB_Apply ) {
_c.SetHandle( 0 , C.Int( EB_Notch() ) ) ;
}
}
// Both sounds start at -10000 on each call, and at most one is then raised to 100: sound 0 for
// standby or braking, sound 1 for a red signal alone.
_c.SetLegacySound( 0 ,  -10000 ) ;
_c.SetLegacySound( 1 ,  -10000 ) ;
if ( EB_Apply || EB_Standby ) {
_c.SetLegacySoundLV( 0 ,  100 ) ;
}
else {
if ( Red_Signal ) {
_c.SetLegacySoundLV( 1 ,  100 ) ;
}
}
}
public void Initialize(  int _pinitindex 
 ) {
EB_Standby = false ;
EB_Apply = false ;
Red_Signal = false ;
}
public void _etimertick_ATSEB(  ) {
EB_Standby = false ;
EB_Apply = true ;
}
public void SetBeacon(  int _pbeaconType ,  int _pbeaconOptional ,  int _pbeaconSignal ,  double _pbeaconDistance 
 ) {
if ( _pbeaconSignal <= 0 ) {
if ( _pbeaconType == 0 ) {
Red_Signal = true ;
// A second type-0 beacon during standby leaves the running timer alone.
if ( EB_Standby == false ) {
EB_Standby = true ;
_f.SetTimer( "ATSEB" , 3000 , false ) ;
}
}
else {
if ( _pbeaconType == 1 ) {
Red_Signal = true ;
EB_Apply = true ;
}
else {
if ( _pbeaconType == 2 ) {
if ( _pbeaconOptional >= _c.VSpec_Cars || _pbeaconOptional == 0 ) {
Red_Signal = true ;
EB_Apply = true ;
}
}
}
}
}
}
public void KeyDown(  int _pkey 
 ) {
if ( _pkey == 0 && _c.EData_Handles_BrakeNotch >= _c.VSpec_AtsNotch ) {
Reset_Timer (  ) ;
}
if ( _pkey == 3 ) {
Reset_Timer (  ) ;
EB_Apply = false ;
}
// Key 1 clears the red flag only once standby and braking are both off.
if ( _pkey == 1 && ! EB_Standby && ! EB_Apply ) {
Reset_Timer (  ) ;
Red_Signal = false ;
}
}
public void KeyUp(  int _pkey 
 ) {
}
public void HornBlow(  int _phorntype 
 ) {
}
public void DoorChange(  ) {
}
public void DoorChangeAny(  ) {
}
public void SetSignal(  int _psignal 
 ) {
}
public void PerformAI(  ) {
}
public void Load(  ) {
}
public void Unload(  ) {
}
};
}
