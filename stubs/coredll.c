/*
 * Stand-in for GetSystemPowerState of the device's coredll.dll. It reports this running machine
 * as the device reports itself when switched on: the power state "on" with the flags
 * POWER_STATE_ON and POWER_STATE_POWERMANAGER.
 */
#include <string.h>

#define POWER_STATE_ON 0x00010000
#define POWER_STATE_POWERMANAGER 0x02000000

int GetSystemPowerState(char *buf, int length, int *flags)
{
    if (buf != NULL && length > 0)
    {
        strncpy(buf, "on", length - 1);
        buf[length - 1] = '\0';
    }
    *flags = POWER_STATE_ON | POWER_STATE_POWERMANAGER;
    return 0;
}
