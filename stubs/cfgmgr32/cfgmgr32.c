/*
 * Stand-in for Windows' Configuration Manager (cfgmgr32.dll), which is not on these machines.
 * It exports only the calls that was.filesystemdeviceinterface.Native makes, and answers them
 * from a table of devices in the text file that CFGMGR32_DEVICES names, one device a line:
 *
 *   instance parent bus-type-guid capabilities veto-type eject-result
 *
 * parent 0 means none, bus-type-guid "-" means none; eject-result is the CONFIGRET that an eject
 * request returns, and veto-type the PNP_VETO_TYPE it reports when that is 0.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CR_SUCCESS 0x00
#define CR_NO_SUCH_DEVNODE 0x0D
#define CR_BUFFER_SMALL 0x1A
#define CR_NO_SUCH_VALUE 0x25
#define DEVPROP_TYPE_UINT32 0x07
#define DEVPROP_TYPE_GUID 0x0D

typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } guid_t;
typedef struct { guid_t fmtid; uint32_t pid; } devpropkey_t;
typedef struct { int instance, parent; char bus[40]; uint32_t capabilities; int veto, result; } device_t;

static int find_device(int instance, device_t *device)
{
    const char *path = getenv("CFGMGR32_DEVICES");
    FILE *file = path ? fopen(path, "r") : NULL;
    int found = 0;
    if (!file)
        return 0;
    while (!found && fscanf(file, "%d %d %39s %u %d %d", &device->instance, &device->parent, device->bus,
                            &device->capabilities, &device->veto, &device->result) == 6)
        found = device->instance == instance;
    fclose(file);
    return found;
}

int CM_Get_Parent(int *parent, int instance, uint32_t flags)
{
    device_t device;
    if (!find_device(instance, &device) || device.parent == 0)
        return CR_NO_SUCH_DEVNODE;
    *parent = device.parent;
    return CR_SUCCESS;
}

int CM_Get_DevNode_PropertyW(int instance, const devpropkey_t *key, uint32_t *type, uint8_t *buffer,
                             uint32_t *size, uint32_t flags)
{
    device_t device;
    guid_t bus;
    unsigned int part[11];
    int i;
    if (!find_device(instance, &device))
        return CR_NO_SUCH_DEVNODE;
    if (key->pid == 17) {
        *type = DEVPROP_TYPE_UINT32;
        if (*size < sizeof device.capabilities) {
            *size = sizeof device.capabilities;
            return CR_BUFFER_SMALL;
        }
        memcpy(buffer, &device.capabilities, sizeof device.capabilities);
        *size = sizeof device.capabilities;
        return CR_SUCCESS;
    }
    if (key->pid != 21 || sscanf(device.bus, "{%8x-%4x-%4x-%2x%2x-%2x%2x%2x%2x%2x%2x}", &part[0], &part[1], &part[2],
                                 &part[3], &part[4], &part[5], &part[6], &part[7], &part[8], &part[9], &part[10]) != 11)
        return CR_NO_SUCH_VALUE;
    bus.data1 = part[0];
    bus.data2 = (uint16_t)part[1];
    bus.data3 = (uint16_t)part[2];
    for (i = 0; i < 8; i++)
        bus.data4[i] = (uint8_t)part[3 + i];
    *type = DEVPROP_TYPE_GUID;
    if (*size < sizeof bus) {
        *size = sizeof bus;
        return CR_BUFFER_SMALL;
    }
    memcpy(buffer, &bus, sizeof bus);
    *size = sizeof bus;
    return CR_SUCCESS;
}

int CM_Request_Device_EjectW(int instance, int *veto_type, uint16_t *veto_name, uint32_t name_length, uint32_t flags)
{
    device_t device;
    char name[16];
    uint32_t i;
    if (!find_device(instance, &device))
        return CR_NO_SUCH_DEVNODE;
    if (device.result != CR_SUCCESS)
        return device.result;
    if (veto_type)
        *veto_type = device.veto;
    if (veto_name && name_length > 0) {
        /* The vetoing device's name, in UTF-16: here its instance, or empty when nothing vetoes. */
        snprintf(name, sizeof name, "%d", instance);
        for (i = 0; device.veto && name[i] && i + 1 < name_length; i++)
            veto_name[i] = (uint16_t)name[i];
        veto_name[i] = 0;
    }
    return CR_SUCCESS;
}
