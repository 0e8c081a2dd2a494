/*
 * Stand-in for cnalib.dll, the native camera network library, and the camera system
 * behind it. It is NOT the real library: it is a small simulated camera system written
 * from the callers in Telririx.Common.CnaClassLibrary, so that the library and its
 * tests run on Linux. Built as libcnalib.so (Mono maps DllImport("cnalib.dll") to it).
 *
 * It keeps per-camera state (connected, CHU present, power, each item's value with its
 * default), the selected camera and the callback pointers. A send applies its modifier
 * (relative step / toggle, absolute set, clear to default, get) to the selected camera, or
 * to every connected camera when `all` is set, and reports the new value through the
 * update callback (hint = CommandId, wparam = camera, lparam = value) before it returns.
 * A send given a command buffer appends a record to it instead; send_com replays them.
 *
 * C int stands for every C# bool, short for Int16, unsigned char for byte.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include "command_id.h"

#define MAX_CAM 96
#define MAX_ID 512
#define SCENE_FILES 32
#define MAX_PANEL 12
#define TEXT_ROWS 11
#define TEXT_LEN 50
#define MAX_COMMAND_LENGTH 60
#define RECORD_SIZE 6
#define DEFAULT_CAMERAS 4

/* CommandModifier */
#define CM_REL 0
#define CM_ABS 1
#define CM_CLEAR 2
#define CM_GET 3

/* AutoSetupStatus */
#define AUTO_STATUS_REQUEST 0
#define AUTO_START 1
#define AUTO_OK 3
#define AUTO_EXECUTE 5
#define AUTO_STANDBY 6
#define AUTO_RESET_STATUS 8

#define DIAG_OK 1
#define POWER_ON 0x01
#define MF_NEW_VER 2
/* HD, new flag layout, 1000/1001: 1080/59.94i */
#define BROADCAST_FORMAT 0x06

enum kind { K_NONE = 0, K_SHORT, K_BYTE, K_BOOL, K_STATUS };

typedef void (*update_callback)(int hint, int wparam, int lparam);
typedef void (*capt_callback)(unsigned char group, unsigned char address,
                              unsigned char data0, unsigned char data1, int cam_no);

typedef struct {
    int connected;
    int chu_exist;
    int power;
    int value[MAX_ID];
    int scene[SCENE_FILES + 1][MAX_ID];
    int backup[MAX_ID];
    int has_backup;
    char text[TEXT_ROWS + 1][TEXT_LEN + 1];
} camera_t;

static pthread_mutex_t g_lock;
static pthread_once_t g_once = PTHREAD_ONCE_INIT;
static volatile int g_running;
static volatile int g_generation;
static update_callback g_update;
static capt_callback g_capt;
static int g_selected;
static int g_text_kind;
static int g_host;
static camera_t g_cam[MAX_CAM + 1];
static unsigned char g_kind[MAX_ID];
static int g_default[MAX_ID];
static int g_panel_assign[MAX_PANEL + 1];
static int g_panel_backup[MAX_PANEL + 1];
static int g_rss[4];
static int g_mf_current;

/* One multi-format module (the system) with its formats, and the sources each of the four
 * return signals can select. */
static const char *const MF_MODULE = "SYSTEM";
static const char *const MF_FORMATS[] = { "1080/59.94i", "720/59.94p", "1080/23.98PsF" };
static const char *const RSS_SOURCES[] = { "CAM", "EXT", "PGM" };
#define MF_FORMAT_COUNT 3
#define RSS_SOURCE_COUNT 3
#define MF_SYSTEM_STATUS 0
#define MF_PERMITTED 1

static void init_lock(void)
{
    pthread_mutexattr_t attr;
    pthread_mutexattr_init(&attr);
    pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&g_lock, &attr);
}

static void lock(void) { pthread_once(&g_once, init_lock); pthread_mutex_lock(&g_lock); }
static void unlock(void) { pthread_mutex_unlock(&g_lock); }

static void def(int id, int kind, int value) { g_kind[id] = (unsigned char)kind; g_default[id] = value; }
static void def_range(int first, int last, int kind) { for (int id = first; id <= last; id++) def(id, kind, 0); }

static void define_items(void)
{
    memset(g_kind, 0, sizeof(g_kind));
    memset(g_default, 0, sizeof(g_default));
    def_range(BLACK_RCOM, BLACK_MASTER_COM, K_SHORT);
    def(CI_BLACK_ABB, K_STATUS, AUTO_RESET_STATUS);
    def_range(ID_WHITE_R, ID_WHITE_B, K_SHORT);
    def(ID_WHITE_ATW_ON, K_BOOL, 0);
    def(CI_WHITE_AWB, K_STATUS, AUTO_RESET_STATUS);
    def_range(PaletteMenuFlareRedShortData, PaletteMenuFlareMasterShortData, K_SHORT);
    def(CI_FLARE_ON, K_BOOL, 1);
    def_range(CMV_DETAIL_LEVEL, CMV_DETAIL_LEVEL_DEP, K_SHORT);
    def(CMD_ON_DETAIL, K_BOOL, 1);
    def_range(CI_SD_DETAIL_LEVEL, CI_SD_DETAIL_LEVEL_DEPEND, K_SHORT);
    def(SD_DETAIL, K_BOOL, 1);
    def_range(CI_SKINDETAIL1_LEVEL, CI_SKINDETAIL1_SATURATION, K_SHORT);
    def(CI_SKINDETAIL1_AUTO_HUE_CH, K_STATUS, AUTO_RESET_STATUS);
    def(CI_ALL_SIGMA, K_BOOL, 0);
    def(CI_CCU_SKIN_GATE_ON, K_BOOL, 0);
    def(ID_SKINDETAIL_SKIN_DETAIL_ON, K_BOOL, 0);
    def_range(GammaR, GammaMaster, K_SHORT);
    def(GammaStep, K_BYTE, 0);
    def(CI_GAMMA_ON, K_BOOL, 1);
    def_range(BLACKGAMMA_R, BLACKGAMMA_MASTER, K_SHORT);
    def(BLACKGAMMA_ON, K_BOOL, 0);
    def_range(CONTROL_KNEEPOINT_R_LEVEL_SCAN, CONTROL_KNEEPOINT_M_SLOPE_SCAN, K_SHORT);
    def(CI_KNEE_ON, K_BOOL, 1);
    def_range(CI_RET_MATRIX_RG, CI_RET_MATRIX_BG, K_SHORT);
    def(CI_RET_MATRIX_PRESET_MATRIX, K_BYTE, 0);
    def_range(CI_RET_MATRIX_PRESET_MATRIX_ON, VTW_MATRIX_MATRIX_ON_COM, K_BOOL);
    def(CI_MATRIX_GATE_ON, K_BOOL, 0);
    def(CI_MATRIX_GATE_PHASE, K_BYTE, 0);
    def(CI_MATRIX_ADAPTIVE_MATRIX_ON, K_BOOL, 0);
    def_range(CI_RET_MATRIX_1_HUE, CI_RET_MATRIX_16_SATURATION, K_SHORT);
    def(CMD_CHU, K_BOOL, 1);
    def(CMD_CHUSET, K_BOOL, 1);
    def(CMD_CHUSAT, K_SHORT, 0);
    def(MasterGain, K_BYTE, 0);
    def(MasterWhiteGain, K_SHORT, 0);
    def(SHUTTER, K_BOOL, 0);
    def(SHUTTER_SELECT, K_BYTE, 0);
    def(ECS_FREQUENCY, K_SHORT, 0);
    def(RETURN, K_BOOL, 0);
    def(SHUTTER_ANGLE_INPUT0, K_BOOL, 0);
    def(SHUTTER_ANGLE_INPUT1, K_BYTE, 0);
    def_range(CI_MODE_BARS_ON, CI_MODE_TEST2_ON, K_BOOL);
    def(CI_MODE_LEVEL, K_STATUS, AUTO_RESET_STATUS);
    def(CI_IRIS, K_SHORT, 0);
    def(RCP_CMD_AUTO_IRIS, K_BOOL, 0);
    def(RCP_CMD_IRIS_ND, K_BYTE, 1);
    def(RCP_CMD_IRIS_CC_UP, K_BYTE, 1);
    def(CI_FILTER_CTRL_ON, K_BOOL, 0);
    def(CI_FILTER_5600K_ON, K_BOOL, 0);
    def(CI_LENS_EXTENDER, K_BYTE, 0);
    def(CI_DIGITAL_EXTENDER, K_BYTE, 0);
    def(CI_PREVIEW_ON, K_BOOL, 0);
    def(CI_PREVIEW_LED_ON, K_BOOL, 0);
    def(RCP_CMD_URC_MODE_TYPE_CHARACTER, K_BOOL, 0);
    def(CI_CHARACTER_DISPLAY_PAGE, K_BYTE, 0);
    def(CI_MAX_CHARACTER_DISPLAY_PAGE, K_BYTE, 3);
    def(RCP_CMD_URC_MODE_TYPE_STANDARD, K_BYTE, 0);
    def(CI_STANDARDFILE_NOW_RECALL, K_BOOL, 0);
    def(SCENE_FILE_REQ, K_BYTE, SCENE_FILES);
    def(CI_SC_SCENE_RECALL, K_BYTE, 0);
}

/* Paint values: what a scene file stores and a standard recall resets. */
static int is_paint(int id) { return id >= BLACK_RCOM && id <= MasterWhiteGain && g_kind[id] != K_STATUS; }

static int valid_cam(int cam) { return cam >= 1 && cam <= MAX_CAM && g_cam[cam].connected; }

static void report(int id, int cam, int value)
{
    if (g_update)
        g_update(id, cam, value);
}

/* While capture is set, each applied value also goes out as CHU switch (0x21) or
 * CHU analog (0x23) data at the item's address. */
static void capture(int id, int cam, int value)
{
    if (!g_capt)
        return;
    if (g_kind[id] == K_SHORT)
        g_capt(0x23, (unsigned char)id, (unsigned char)((value >> 8) & 0xFF), (unsigned char)(value & 0xFF), cam);
    else
        g_capt(0x21, (unsigned char)id, (unsigned char)value, 0, cam);
}

static int clamp(int id, int value)
{
    switch (g_kind[id]) {
    case K_SHORT: return value < -32768 ? -32768 : (value > 32767 ? 32767 : value);
    case K_BYTE: return value < 0 ? 0 : (value > 255 ? 255 : value);
    case K_BOOL: return value != 0;
    default: return value;
    }
}

static void set_value(int cam, int id, int value)
{
    g_cam[cam].value[id] = value;
    report(id, cam, value);
    capture(id, cam, value);
}

/* The up/down buttons send these items 0x80 (one step up) or 0x40 (one step down) as an
 * absolute value; each steps within the range that its display knows. */
static int last_step(int id)
{
    switch (id) {
    case MasterGain: return 0x16;               /* -6 dB .. 60 dB */
    case RCP_CMD_IRIS_CC_UP: return 4;          /* A .. E */
    case GammaStep: return 18;                  /* 1 .. 0.10 */
    case CI_RET_MATRIX_PRESET_MATRIX: return 8; /* (Default) .. FL */
    case SHUTTER_SELECT: return 17;             /* 1/60 .. 1/120 */
    default: return -1;
    }
}

static int absolute(int id, int value, int data)
{
    int last = last_step(id);
    if (last < 0 || (data != 0x80 && data != 0x40))
        return data;
    if (data == 0x80)
        return value < last ? value + 1 : last;
    return value > 0 ? value - 1 : 0;
}

static void apply_one(int cam, int id, int mod, int data)
{
    int *v = &g_cam[cam].value[id];
    switch (mod) {
    case CM_REL: set_value(cam, id, g_kind[id] == K_BOOL ? !*v : clamp(id, *v + data)); break;
    case CM_ABS: set_value(cam, id, clamp(id, absolute(id, *v, data))); break;
    case CM_CLEAR: set_value(cam, id, g_default[id]); break;
    default: report(id, cam, *v); break;
    }
}

static int append(unsigned char *com, int id, int all, int mod, int data)
{
    int n = com[0];
    int at = 1 + n * RECORD_SIZE;
    if (at + RECORD_SIZE > MAX_COMMAND_LENGTH)
        return 0;
    com[at] = (unsigned char)(id & 0xFF);
    com[at + 1] = (unsigned char)(id >> 8);
    com[at + 2] = (unsigned char)(all != 0);
    com[at + 3] = (unsigned char)mod;
    com[at + 4] = (unsigned char)(data & 0xFF);
    com[at + 5] = (unsigned char)((data >> 8) & 0xFF);
    com[0] = (unsigned char)(n + 1);
    return 1;
}

/* Runs fn on the selected camera, or on every connected camera when all is set. */
static int for_targets(int all, void (*fn)(int cam, int id, int a, int b), int id, int a, int b)
{
    int done = 0;
    lock();
    for (int cam = 1; cam <= MAX_CAM; cam++) {
        if (valid_cam(cam) && (all || cam == g_selected)) {
            fn(cam, id, a, b);
            done = 1;
        }
    }
    unlock();
    return done;
}

static int apply(int id, int all, int mod, int data, unsigned char *com)
{
    if (com)
        return append(com, id, all, mod, data);
    return for_targets(all, apply_one, id, mod, data);
}

static void report_values(int cam, int id, int a, int b)
{
    (void)id; (void)a; (void)b;
    for (int i = 0; i < MAX_ID; i++)
        if (g_kind[i] != K_NONE)
            report(i, cam, g_cam[cam].value[i]);
}

static void report_status(int cam)
{
    report(RCP_CMD_CAMERA_POWER, cam, g_cam[cam].power);
    report(RCP_CMD_BRIDGE_UNIT_CAMERA_NO_SELECT, cam, cam);
    report(CAM_NO_REQ, cam, cam);
    report(CI_BROADCAST_FORMAT, cam, BROADCAST_FORMAT);
    report(CI_MF_VERSION, cam, MF_NEW_VER);
    report(CI_RSS_STATUS, cam, 0);
}

static void reset_transfers(void);

static void reset_system(void)
{
    const char *env = getenv("CNALIB_CAMERAS");
    int count = env ? atoi(env) : DEFAULT_CAMERAS;
    if (count < 0) count = 0;
    if (count > MAX_CAM) count = MAX_CAM;

    define_items();
    memset(g_cam, 0, sizeof(g_cam));
    for (int cam = 1; cam <= count; cam++) {
        g_cam[cam].connected = 1;
        g_cam[cam].chu_exist = 1;
        g_cam[cam].power = POWER_ON;
        memcpy(g_cam[cam].value, g_default, sizeof(g_default));
        for (int file_no = 0; file_no <= SCENE_FILES; file_no++)
            memcpy(g_cam[cam].scene[file_no], g_default, sizeof(g_default));
    }
    g_selected = 0;
    for (int pnl = 0; pnl <= MAX_PANEL; pnl++)
        g_panel_assign[pnl] = g_panel_backup[pnl] = (pnl <= count ? pnl : 0);
    memset(g_rss, 0, sizeof(g_rss));
    g_mf_current = 0;
    reset_transfers();
}

/* ---- start / stop ---------------------------------------------------------------- */

int init_winsock(void)
{
    lock();
    reset_system();
    g_running = 1;
    g_generation++;
    unlock();
    return 1;
}

void term_winsock(void) { g_running = 0; }

void set_update_callback(update_callback proc) { g_update = proc; }
void set_capt_callback(capt_callback proc) { g_capt = proc; }

/* Connection settings only matter to a real network. */
void set_SerialNo(unsigned long long value) { (void)value; }
void set_HostNumber(int value) { g_host = value; }
void set_DeviceType(int value) { (void)value; }
void set_ServerIpAddr(const char *value) { (void)value; }
void set_NetworkSystemMode(int value) { (void)value; }
void set_BridgeMode(int value) { (void)value; }
void set_TargetIp(const char *value) { (void)value; }
void set_McsMode(int value) { (void)value; }
void set_MasterIp(const char *value) { (void)value; }

/* A thread procedure serves until term_winsock, or until a new init_winsock starts over. */
static void serve_until_stopped(void (*step)(void))
{
    int generation = g_generation;
    while (g_running && generation == g_generation) {
        if (step) {
            lock();
            step();
            unlock();
        }
        usleep(10 * 1000);
    }
}

static void wait_until_stopped(void) { serve_until_stopped(NULL); }

/* Announces the connected cameras, then serves until term_winsock. */
unsigned int manage_s700p_task(void *arg)
{
    (void)arg;
    lock();
    for (int cam = 1; cam <= MAX_CAM; cam++) {
        if (g_cam[cam].connected) {
            report(CI_CONNECT, cam, 1);
            report(RCP_CMD_CAMERA_POWER, cam, g_cam[cam].power);
        }
    }
    unlock();
    wait_until_stopped();
    return 0;
}

unsigned int manage_s700ptp(void *arg) { (void)arg; wait_until_stopped(); return 0; }
unsigned int manage_s700p_apl_task(void *arg) { (void)arg; wait_until_stopped(); return 0; }

/* Takes a camera off the network, as when its cable is pulled. Not part of cnalib.dll:
 * the tests call it to drive the disconnect path. */
void standin_disconnect(int cam_no)
{
    lock();
    if (valid_cam(cam_no)) {
        g_cam[cam_no].connected = 0;
        report(CI_CONNECT, cam_no, 0);
    }
    unlock();
}

/* Sets a camera's tally lamps, as the switcher does. Not part of cnalib.dll: the tests call
 * it to drive the tally path. */
void standin_tally(int cam_no, int red, int green, int yellow)
{
    lock();
    if (valid_cam(cam_no)) {
        report(CI_TALLY_R, cam_no, red != 0);
        report(CI_TALLY_G, cam_no, green != 0);
        report(CI_TALLY_Y, cam_no, yellow != 0);
    }
    unlock();
}

/* ---- selection, call, active, power ---------------------------------------------- */

int set_cam_no(int no) { lock(); g_selected = no; unlock(); return no; }
int get_cam_no(void) { return g_selected; }

int is_chu_exist_syscam(int cam_no) { return valid_cam(cam_no) && g_cam[cam_no].chu_exist; }

int send_camsel_com(int cam_no)
{
    lock();
    if (!valid_cam(cam_no)) {
        unlock();
        return 0;
    }
    g_selected = cam_no;
    report(CI_CAMERA_SELECT, cam_no, cam_no);
    report(CI_PANEL_ACTIVE, cam_no, 1);
    report_status(cam_no);
    report_values(cam_no, 0, 0, 0);
    unlock();
    return 1;
}

static void report_flag(int cam, int id, int on, int unused) { (void)unused; report(id, cam, on != 0); }

int send_call_com(int onoff) { return for_targets(0, report_flag, CI_CALL, onoff, 0); }
int send_para_com(int onoff) { return for_targets(0, report_flag, CI_PARALLEL, onoff, 0); }
int send_panelActive_com(int onoff) { return for_targets(0, report_flag, CI_PANEL_ACTIVE, onoff, 0); }
int send_irismbActive_com(int onoff) { return for_targets(0, report_flag, CI_IRISMB_ACTIVE, onoff, 0); }
int send_active_com(int onoff) { return send_panelActive_com(onoff) && send_irismbActive_com(onoff); }

/* Power byte: bit 0 on. CM_REL toggles, CM_ABS sets, CM_GET reports. A camera that comes on
 * reports its status and values again, as at a select. */
static void power_one(int cam, int id, int mod, int on)
{
    int was_on = g_cam[cam].power & POWER_ON;
    (void)id;
    if (mod == CM_REL)
        g_cam[cam].power ^= POWER_ON;
    else if (mod == CM_ABS)
        g_cam[cam].power = on ? POWER_ON : 0;
    if (!was_on && (g_cam[cam].power & POWER_ON)) {
        report_status(cam);
        report_values(cam, 0, 0, 0);
    } else {
        report(RCP_CMD_CAMERA_POWER, cam, g_cam[cam].power);
    }
}

int send_campw_ctrl_swreq_com(int all, int mod, unsigned char data, unsigned char mask, unsigned char *com, int gall)
{
    (void)mask; (void)gall;
    if (com)
        return append(com, RCP_CMD_CAMERA_POWER, all, mod, data);
    return for_targets(all, power_one, 0, mod, data & POWER_ON);
}

int send_mode_campw_on_com(int all, int mod, int on_off, int gall)
{
    (void)gall;
    return for_targets(all, power_one, 0, mod, on_off);
}

static void report_camera_no(int cam, int id, int a, int b) { (void)a; (void)b; report(id, cam, cam); }

int send_ccu_camera_number_swreq_com(int all, unsigned char *com, int gall)
{
    (void)com; (void)gall;
    return for_targets(all, report_camera_no, RCP_CMD_BRIDGE_UNIT_CAMERA_NO_SELECT, 0, 0);
}

int send_chu_camera_number_swreq_com(int all, unsigned char *com, int gall)
{
    (void)com; (void)gall;
    return for_targets(all, report_camera_no, CAM_NO_REQ, 0, 0);
}

/* One board per unit, reported healthy. */
static void report_diagnosis(int cam, int id, int a, int b) { (void)a; (void)b; report(id, cam, (0 << 8) | DIAG_OK); }

int send_ccu_diagnosis_req_com(int all, unsigned char *com, int gall)
{
    (void)com; (void)gall;
    return for_targets(all, report_diagnosis, CI_CCU_DIAGNOSIS, 0, 0);
}

int send_chu_diagnosis_req_com(int all, unsigned char *com, int gall)
{
    (void)com; (void)gall;
    return for_targets(all, report_diagnosis, CI_CHU_DIAGNOSIS, 0, 0);
}

static void report_broadcast_format(int cam, int id, int a, int b) { (void)id; (void)a; (void)b; report(CI_BROADCAST_FORMAT, cam, BROADCAST_FORMAT); }

int send_chu_bc_format_mode_com(int all, int mod, unsigned char data, unsigned char mask, unsigned char *com, int gall)
{
    (void)mod; (void)data; (void)mask; (void)com; (void)gall;
    return for_targets(all, report_broadcast_format, 0, 0, 0);
}

/* ---- the generic items ----------------------------------------------------------- */

#define SEND_VALUE(name, id, type) \
    int name(int all, int mod, type data, unsigned char *com, int gall) { (void)gall; return apply(id, all, mod, data, com); }
#define SEND_ONOFF(name, id) \
    int name(int all, int mod, int on_off, int gall) { (void)gall; return apply(id, all, mod, on_off, NULL); }
#define SEND_ONOFF_COM(name, id) \
    int name(int all, int mod, int on_off, unsigned char *com, int gall) { (void)gall; return apply(id, all, mod, on_off, com); }

SEND_VALUE(send_black_R_com, BLACK_RCOM, short)
SEND_VALUE(send_black_G_com, BLACK_GCOM, short)
SEND_VALUE(send_black_B_com, BLACK_BCOM, short)
SEND_VALUE(send_black_master_com, BLACK_MASTER_COM, short)
SEND_VALUE(send_white_R_com, ID_WHITE_R, short)
SEND_VALUE(send_white_G_com, ID_WHITE_G, short)
SEND_VALUE(send_white_B_com, ID_WHITE_B, short)
SEND_ONOFF(send_white_atw_on_com, ID_WHITE_ATW_ON)
SEND_VALUE(send_flare_R_com, PaletteMenuFlareRedShortData, short)
SEND_VALUE(send_flare_G_com, PaletteMenuFlareGreenShortData, short)
SEND_VALUE(send_flare_B_com, PaletteMenuFlareBlueShortData, short)
SEND_VALUE(send_flare_master_com, PaletteMenuFlareMasterShortData, short)
SEND_ONOFF(send_flare_on_com, CI_FLARE_ON)
SEND_VALUE(send_detail_level_com, CMV_DETAIL_LEVEL, short)
SEND_VALUE(send_detail_limiter_com, CMV_DETAIL_LIMITER, short)
SEND_VALUE(send_detail_crispening_com, CMV_DETAIL_CRISPENING, short)
SEND_VALUE(send_detail_level_dep_com, CMV_DETAIL_LEVEL_DEP, short)
SEND_ONOFF(send_detail_on_com, CMD_ON_DETAIL)
SEND_ONOFF(send_SD_detail_on_com, SD_DETAIL)
SEND_VALUE(send_SD_detail_level_com, CI_SD_DETAIL_LEVEL, short)
SEND_VALUE(send_SD_detail_limiter_com, CI_SD_DETAIL_HD_LIMITER, short)
SEND_VALUE(send_SD_detail_Crispening_com, CI_SD_DETAIL_CRISPENING, short)
SEND_VALUE(send_SD_detail_level_depend_com, CI_SD_DETAIL_LEVEL_DEPEND, short)
SEND_VALUE(send_skindetail1_level_com, CI_SKINDETAIL1_LEVEL, short)
SEND_VALUE(send_skindetail1_phase_com, CI_SKINDETAIL1_PHASE, short)
SEND_VALUE(send_skindetail1_width_com, CI_SKINDETAIL1_WIDTH, short)
SEND_VALUE(send_skindetail1_saturation_com, CI_SKINDETAIL1_SATURATION, short)
SEND_ONOFF(send_skindetail_skin_detail_on_com, ID_SKINDETAIL_SKIN_DETAIL_ON)
SEND_VALUE(send_gamma_R_com, GammaR, short)
SEND_VALUE(send_gamma_G_com, GammaG, short)
SEND_VALUE(send_gamma_B_com, GammaB, short)
SEND_VALUE(send_gamma_master_com, GammaMaster, short)
SEND_VALUE(send_gamma_step_com, GammaStep, unsigned char)
SEND_ONOFF(send_gamma_on_com, CI_GAMMA_ON)
SEND_VALUE(send_blackgamma_R_com, BLACKGAMMA_R, short)
SEND_VALUE(send_blackgamma_G_com, BLACKGAMMA_G, short)
SEND_VALUE(send_blackgamma_B_com, BLACKGAMMA_B, short)
SEND_VALUE(send_blackgamma_master_com, BLACKGAMMA_MASTER, short)
SEND_ONOFF(send_blackgamma_on_com, BLACKGAMMA_ON)
SEND_ONOFF(send_knee_on_com, CI_KNEE_ON)
SEND_VALUE(send_kneepoint_R_com, CONTROL_KNEEPOINT_R_LEVEL_SCAN, short)
SEND_VALUE(send_kneepoint_G_com, CONTROL_KNEEPOINT_G_LEVEL_SCAN, short)
SEND_VALUE(send_kneepoint_B_com, CONTROL_KNEEPOINT_B_LEVEL_SCAN, short)
SEND_VALUE(send_kneepoint_master_com, CONTROL_KNEEPOINT_M_LEVEL_SCAN, short)
SEND_VALUE(send_kneeslope_R_com, CONTROL_KNEEPOINT_R_SLOPE_SCAN, short)
SEND_VALUE(send_kneeslope_G_com, CONTROL_KNEEPOINT_G_SLOPE_SCAN, short)
SEND_VALUE(send_kneeslope_B_com, CONTROL_KNEEPOINT_B_SLOPE_SCAN, short)
SEND_VALUE(send_kneeslope_master_com, CONTROL_KNEEPOINT_M_SLOPE_SCAN, short)
SEND_VALUE(send_matrix_RG_com, CI_RET_MATRIX_RG, short)
SEND_VALUE(send_matrix_GB_com, CI_RET_MATRIX_GB, short)
SEND_VALUE(send_matrix_BR_com, CI_RET_MATRIX_BR, short)
SEND_VALUE(send_matrix_RB_com, CI_RET_MATRIX_RB, short)
SEND_VALUE(send_matrix_GR_com, CI_RET_MATRIX_GR, short)
SEND_VALUE(send_matrix_BG_com, CI_RET_MATRIX_BG, short)
SEND_VALUE(send_matrix_gate_phase_com, CI_MATRIX_GATE_PHASE, unsigned char)
SEND_VALUE(send_matrix_preset_matrix_com, CI_RET_MATRIX_PRESET_MATRIX, unsigned char)
SEND_ONOFF(send_matrix_multi_matrix_on_com, CI_RET_MATRIX_MULTI_MATRIX_ON)
SEND_ONOFF(send_matrix_preset_matrix_on_com, CI_RET_MATRIX_PRESET_MATRIX_ON)
SEND_ONOFF(send_matrix_user_matrix_on_com, CI_RET_MATRIX_USER_MATRIX_ON)
SEND_ONOFF(send_matrix_matrix_on_com, VTW_MATRIX_MATRIX_ON_COM)
SEND_ONOFF(send_adaptive_matrix_com, CI_MATRIX_ADAPTIVE_MATRIX_ON)
SEND_VALUE(send_CHU_saturation_com, CMD_CHUSAT, short)
SEND_VALUE(send_gain_master_com, MasterGain, unsigned char)
SEND_VALUE(send_gain_master_db_com, MasterWhiteGain, short)
SEND_VALUE(send_filter_nd_com, RCP_CMD_IRIS_ND, unsigned char)
SEND_VALUE(send_filter_cc_com, RCP_CMD_IRIS_CC_UP, unsigned char)
SEND_ONOFF(send_filter_ctrl_on_com, CI_FILTER_CTRL_ON)
SEND_ONOFF(send_filter_5600k_on_com, CI_FILTER_5600K_ON)
SEND_VALUE(send_iris_com, CI_IRIS, short)
SEND_ONOFF(send_iris_auto_iris_on_com, RCP_CMD_AUTO_IRIS)
SEND_VALUE(send_lens_extender_com, CI_LENS_EXTENDER, unsigned char)
SEND_VALUE(send_digital_extender_com, CI_DIGITAL_EXTENDER, unsigned char)
SEND_ONOFF_COM(send_shutter_on_com, SHUTTER)
SEND_ONOFF_COM(send_shutter_sls_on_com, SHUTTER_ANGLE_INPUT0)
SEND_ONOFF_COM(send_shutter_ecs_on_com, RETURN)
SEND_VALUE(send_shutter_sls_select_com, SHUTTER_ANGLE_INPUT1, unsigned char)
SEND_VALUE(send_shutter_select_com, SHUTTER_SELECT, unsigned char)
SEND_VALUE(send_shutter_ecs_frequency_com, ECS_FREQUENCY, short)
SEND_ONOFF(send_mode_bars_on_com, CI_MODE_BARS_ON)
SEND_ONOFF(send_mode_close_on_com, CI_MODE_CLOSE_ON)
SEND_ONOFF(send_mode_test1_on_com, CI_MODE_TEST1_ON)
SEND_ONOFF(send_mode_test2_on_com, CI_MODE_TEST2_ON)

/* The answer to a saturation on request carries the saturation enable as well. */
static void saturation_on_one(int cam, int id, int mod, int on)
{
    if (mod == CM_GET)
        report(CMD_CHU, cam, g_cam[cam].value[CMD_CHU]);
    apply_one(cam, id, mod, on);
}

int send_CHU_saturation_on_com(int all, int mod, int on_off, int gall)
{
    (void)gall;
    return for_targets(all, saturation_on_one, CMD_CHUSET, mod, on_off);
}

/* Phases 0..15 map onto the HUE / SATURATION pairs. */
int send_matrix_hue_com(int all, int mod, unsigned char phase, short data, unsigned char *com, int gall)
{
    (void)gall;
    return phase < 16 && apply(CI_RET_MATRIX_1_HUE + 2 * phase, all, mod, data, com);
}

int send_matrix_saturation_com(int all, int mod, unsigned char phase, short data, unsigned char *com, int gall)
{
    (void)gall;
    return phase < 16 && apply(CI_RET_MATRIX_1_SATURATION + 2 * phase, all, mod, data, com);
}

/* The camera's matrix phase selects nothing reported back; the panel keeps its own. */
int send_matrix_phase_com(int all, int mod, unsigned char data, int gall)
{
    (void)all; (void)mod; (void)gall;
    return data < 16 && valid_cam(g_selected);
}

/* The CCU shows the gate while the skin detail 1 gate or the matrix gate is on. */
static void update_ccu_gate(int cam)
{
    set_value(cam, CI_CCU_SKIN_GATE_ON, g_cam[cam].value[CI_ALL_SIGMA] || g_cam[cam].value[CI_MATRIX_GATE_ON]);
}

static void matrix_gate_one(int cam, int id, int onoff, int phase)
{
    (void)id;
    set_value(cam, CI_MATRIX_GATE_ON, onoff != 0);
    if (onoff)
        set_value(cam, CI_MATRIX_GATE_PHASE, phase);
    update_ccu_gate(cam);
}

int send_matrix_gate_on_com(int all, int onoff, unsigned char phase, int gall)
{
    (void)gall;
    return for_targets(all, matrix_gate_one, 0, onoff, phase);
}

static void matrix_clear_one(int cam, int id, int a, int b)
{
    (void)id; (void)a; (void)b;
    for (int i = CI_RET_MATRIX_RG; i <= CI_RET_MATRIX_BG; i++)
        set_value(cam, i, g_default[i]);
    for (int i = CI_RET_MATRIX_1_HUE; i <= CI_RET_MATRIX_16_SATURATION; i++)
        set_value(cam, i, g_default[i]);
}

int send_matrix_all_clear_com(int all, int gall)
{
    (void)gall;
    return for_targets(all, matrix_clear_one, 0, 0, 0);
}

static void gate_one(int cam, int id, int onoff, int b) { (void)b; set_value(cam, id, onoff != 0); update_ccu_gate(cam); }

int send_skindetail1_gate_ch_on_com(int all, int onoff, int gall)
{
    (void)gall;
    return for_targets(all, gate_one, CI_ALL_SIGMA, onoff, 0);
}

static void report_skin_gate(int cam, int id, int a, int b)
{
    (void)id; (void)a; (void)b;
    report(CI_CCU_SKIN_GATE_ON, cam, g_cam[cam].value[CI_CCU_SKIN_GATE_ON]);
    report(CI_ALL_SIGMA, cam, g_cam[cam].value[CI_ALL_SIGMA]);
}

/* The library only asks for the gate state here (CM_GET); the gates are switched above. */
int send_skin_detail_gate_ch_com(int all, int mod, unsigned char data, unsigned char mask, unsigned char *com, int gall)
{
    (void)data; (void)mask; (void)com; (void)gall;
    return mod == CM_GET && for_targets(all, report_skin_gate, 0, 0, 0);
}

/* ---- auto setup: start waits (standby), execute reports running and then the end ---- */

static void auto_setup_one(int cam, int id, int stat, int b)
{
    (void)b;
    if (stat == AUTO_STATUS_REQUEST) {
        report(id, cam, g_cam[cam].value[id]);
    } else if (stat == AUTO_START) {
        set_value(cam, id, AUTO_STANDBY);
    } else if (stat == AUTO_EXECUTE) {
        set_value(cam, id, AUTO_EXECUTE);
        set_value(cam, id, AUTO_OK);
    } else {
        set_value(cam, id, stat);
    }
}

static int auto_setup(int id, int all, unsigned char stat, unsigned char *com)
{
    if (com)
        return append(com, id, all, CM_ABS, stat);
    return for_targets(all, auto_setup_one, id, stat, 0);
}

int send_black_abb_com(int all, unsigned char stat, unsigned char *com, int gall) { (void)gall; return auto_setup(CI_BLACK_ABB, all, stat, com); }
int send_white_awb_com(int all, unsigned char stat, unsigned char *com, int gall) { (void)gall; return auto_setup(CI_WHITE_AWB, all, stat, com); }
int send_mode_level_com(int all, unsigned char stat, unsigned char *com, int gall) { (void)gall; return auto_setup(CI_MODE_LEVEL, all, stat, com); }
int send_skindetail1_auto_hue_ch_com(int all, unsigned char stat, unsigned char *com, int gall) { (void)gall; return auto_setup(CI_SKINDETAIL1_AUTO_HUE_CH, all, stat, com); }

static void auto_status_one(int cam, int id, int a, int b)
{
    (void)id; (void)a; (void)b;
    report(CI_BLACK_ABB, cam, g_cam[cam].value[CI_BLACK_ABB]);
    report(CI_WHITE_AWB, cam, g_cam[cam].value[CI_WHITE_AWB]);
    report(CI_MODE_LEVEL, cam, g_cam[cam].value[CI_MODE_LEVEL]);
    report(CI_SKINDETAIL1_AUTO_HUE_CH, cam, g_cam[cam].value[CI_SKINDETAIL1_AUTO_HUE_CH]);
}

int send_chu_auto_setup_req_com(int all, unsigned char *com, int gall)
{
    (void)com; (void)gall;
    return for_targets(all, auto_status_one, 0, 0, 0);
}

/* ---- preview and character (selected camera only) --------------------------------- */

static void preview_one(int cam, int id, int mod, int on)
{
    (void)id;
    apply_one(cam, CI_PREVIEW_ON, mod, on);
    set_value(cam, CI_PREVIEW_LED_ON, g_cam[cam].value[CI_PREVIEW_ON]);
}

int send_preview_on_com(int mod, int on_off, unsigned char *com)
{
    if (com)
        return append(com, CI_PREVIEW_ON, 0, mod, on_off);
    return for_targets(0, preview_one, 0, mod, on_off);
}

int send_preview_on_led_com(int mod, int on_off, unsigned char *com) { return apply(CI_PREVIEW_LED_ON, 0, mod, on_off, com); }

int send_character_on_com(int mod, int on_off, unsigned char *com) { return apply(RCP_CMD_URC_MODE_TYPE_CHARACTER, 0, mod, on_off, com); }

/* Page 0 is the first page; bit 7 (128) turns to the next page. */
static void character_page_one(int cam, int id, int mod, int data)
{
    (void)id;
    int page = g_cam[cam].value[CI_CHARACTER_DISPLAY_PAGE];
    int last = g_cam[cam].value[CI_MAX_CHARACTER_DISPLAY_PAGE];
    if (mod == CM_GET) {
        report(CI_MAX_CHARACTER_DISPLAY_PAGE, cam, last);
        report(CI_CHARACTER_DISPLAY_PAGE, cam, page);
        return;
    }
    if (mod == CM_CLEAR)
        page = 0;
    else if (data & 0x80)
        page = page < last ? page + 1 : last;
    else
        page = data <= last ? data : last;
    set_value(cam, CI_CHARACTER_DISPLAY_PAGE, page);
}

int send_character_display_page_com(int all, int mod, unsigned char data, unsigned char *com, int gall)
{
    (void)gall;
    if (com)
        return append(com, CI_CHARACTER_DISPLAY_PAGE, all, mod, data);
    return for_targets(all, character_page_one, 0, mod, data);
}

/* ---- scene files and the standard file --------------------------------------------- */

static void report_one(int cam, int id, int a, int b) { (void)a; (void)b; report(id, cam, g_cam[cam].value[id]); }

int send_scene_request_com(int all, unsigned char *com, int gall) { (void)com; (void)gall; return for_targets(all, report_one, SCENE_FILE_REQ, 0, 0); }
int send_scene_file_no_com(int all, unsigned char *com, int gall) { (void)com; (void)gall; return for_targets(all, report_one, CI_SC_SCENE_RECALL, 0, 0); }
int send_standard_file_no_com(int all, unsigned char *com, int gall) { (void)com; (void)gall; return for_targets(all, report_one, RCP_CMD_URC_MODE_TYPE_STANDARD, 0, 0); }
int send_standard_request_com(int all, unsigned char *com, int gall) { (void)com; (void)gall; return for_targets(all, report_one, CI_STANDARDFILE_NOW_RECALL, 0, 0); }

static void store_one(int cam, int id, int file_no, int b)
{
    (void)id; (void)b;
    memcpy(g_cam[cam].scene[file_no], g_cam[cam].value, sizeof(g_cam[cam].value));
}

int send_scene_store_com(int all, unsigned char file_no, int gall)
{
    (void)gall;
    return file_no >= 1 && file_no <= SCENE_FILES && for_targets(all, store_one, 0, file_no, 0);
}

/* Loads paint values (from a scene file, or the defaults for the standard file), keeping
 * the values from before so that a cancel can put them back. */
static void load_paint(int cam, const int *from)
{
    camera_t *c = &g_cam[cam];
    memcpy(c->backup, c->value, sizeof(c->value));
    c->has_backup = 1;
    for (int id = 0; id < MAX_ID; id++)
        if (is_paint(id) && c->value[id] != from[id])
            set_value(cam, id, from[id]);
}

static void restore_paint(int cam)
{
    camera_t *c = &g_cam[cam];
    if (!c->has_backup)
        return;
    c->has_backup = 0;
    for (int id = 0; id < MAX_ID; id++)
        if (is_paint(id) && c->value[id] != c->backup[id])
            set_value(cam, id, c->backup[id]);
}

static void scene_recall_one(int cam, int id, int file_no, int b)
{
    (void)id; (void)b;
    load_paint(cam, g_cam[cam].scene[file_no]);
    set_value(cam, CI_SC_SCENE_RECALL, file_no);
}

int send_scene_recall_com(int all, unsigned char file_no, int gall)
{
    (void)gall;
    if (file_no < 1 || file_no > SCENE_FILES)
        return 0;
    return for_targets(all, scene_recall_one, 0, file_no, 0);
}

static void recall_cancel_one(int cam, int id, int b, int c)
{
    (void)b; (void)c;
    restore_paint(cam);
    set_value(cam, id, 0);
}

int send_scene_recall_cancel_com(int all, int gall) { (void)gall; return for_targets(all, recall_cancel_one, CI_SC_SCENE_RECALL, 0, 0); }

/* The recalled number is a notice of this recall: it is reported once and not kept. */
static void standard_recall_one(int cam, int id, int file_no, int b)
{
    (void)id; (void)b;
    load_paint(cam, g_default);
    report(RCP_CMD_URC_MODE_TYPE_STANDARD, cam, file_no);
    set_value(cam, CI_STANDARDFILE_NOW_RECALL, 0);
}

int send_standard_recall_com(int all, unsigned char file_no, int gall) { (void)gall; return for_targets(all, standard_recall_one, 0, file_no, 0); }

static void standard_cancel_one(int cam, int id, int a, int b)
{
    (void)id; (void)a; (void)b;
    restore_paint(cam);
    set_value(cam, CI_STANDARDFILE_NOW_RECALL, 0);
}

int send_standard_recall_cancel_com(int all, int gall) { (void)gall; return for_targets(all, standard_cancel_one, 0, 0, 0); }

/* ---- command buffers ------------------------------------------------------------- */

int send_com(const unsigned char *com)
{
    int n = com ? com[0] : 0;
    int ok = n > 0;
    for (int i = 0; i < n; i++) {
        const unsigned char *r = com + 1 + i * RECORD_SIZE;
        int id = r[0] | (r[1] << 8);
        short data = (short)(r[4] | (r[5] << 8));
        if (id == RCP_CMD_CAMERA_POWER)
            ok = for_targets(r[2], power_one, 0, r[3], data & POWER_ON) && ok;
        else if (g_kind[id] == K_STATUS)
            ok = for_targets(r[2], auto_setup_one, id, (unsigned char)data, 0) && ok;
        else if (id == CI_PREVIEW_ON)
            ok = for_targets(r[2], preview_one, 0, r[3], data) && ok;
        else if (id == CI_CHARACTER_DISPLAY_PAGE)
            ok = for_targets(r[2], character_page_one, 0, r[3], (unsigned char)data) && ok;
        else
            ok = apply(id, r[2], r[3], data, NULL) && ok;
    }
    return ok;
}

/* ---- return setting and multi-format status (selected camera) ----------------------- */

static void report_rss(int cam, int id, int a, int b) { (void)id; (void)a; (void)b; report(CI_RSS_STATUS, cam, 0); }
static void report_mf(int cam, int id, int a, int b) { (void)id; (void)a; (void)b; report(CI_MF_VERSION, cam, MF_NEW_VER); }

int get_num_of_RSS_status(int type) { return (type >= 0 && type < 4) ? RSS_SOURCE_COUNT : 0; }
int get_RSS_status(int type) { return (type >= 0 && type < 4) ? g_rss[type] : -1; }
const char *get_RSS_status_name(int type, int num) { return (get_num_of_RSS_status(type) > 0 && num >= 0 && num < RSS_SOURCE_COUNT) ? RSS_SOURCES[num] : NULL; }
int get_RSS_status_permission(int type, int num) { return get_RSS_status_name(type, num) ? MF_PERMITTED : 0; }

int send_matrix_select_stat_com(int all, int type, int num, unsigned char *com, int gall)
{
    (void)com; (void)gall;
    if (!get_RSS_status_name(type, num))
        return 0;
    g_rss[type] = num;
    return for_targets(all, report_rss, 0, 0, 0);
}

int send_matrix_select_stat_req_com(int all, unsigned char *com, int gall) { (void)com; (void)gall; return for_targets(all, report_rss, 0, 0, 0); }

const char *get_MFN_module_name(int type) { return type == MF_SYSTEM_STATUS ? MF_MODULE : NULL; }
int get_num_of_MFN_status(int type, int sys_stat) { (void)sys_stat; return type == MF_SYSTEM_STATUS ? MF_FORMAT_COUNT : 0; }
int get_MFN_status(int type, int sys_stat) { (void)sys_stat; return type == MF_SYSTEM_STATUS ? g_mf_current : -1; }
const char *get_MFN_status_name(int type, int num, int sys_stat) { return (num >= 0 && num < get_num_of_MFN_status(type, sys_stat)) ? MF_FORMATS[num] : NULL; }
int get_MFN_status_permission(int type, int num, int sys_stat) { return get_MFN_status_name(type, num, sys_stat) ? MF_PERMITTED : 0; }

int select_mfmn_item_format(int type, int num, unsigned char *com)
{
    (void)com;
    if (!get_MFN_status_name(type, num, -1))
        return 0;
    g_mf_current = num;
    return for_targets(0, report_mf, 0, 0, 0);
}

/* The old layout numbers its system status 0 as well. */
const char *get_MF_module_name(int type) { return get_MFN_module_name(type); }
int get_num_of_MF_status(int type, int sys_stat) { return get_num_of_MFN_status(type, sys_stat); }
int get_MF_status(int type, int sys_stat) { return get_MFN_status(type, sys_stat); }
const char *get_MF_status_name(int type, int num, int sys_stat) { return get_MFN_status_name(type, num, sys_stat); }
int get_MF_status_permission(int type, int num, int sys_stat) { return get_MFN_status_permission(type, num, sys_stat); }
int select_mfm_item_format(int type, int num, unsigned char *com) { return select_mfmn_item_format(type, num, com); }

/* ---- panels and system cameras ---------------------------------------------------- */

static void report_panel(int pnl)
{
    if (pnl >= 1 && pnl <= MAX_PANEL)
        report(CI_RCPA_ASSIGN, g_selected, (pnl << 8) | g_panel_assign[pnl]);
}

static void report_panel_list(void)
{
    for (int pnl = 1; pnl <= MAX_PANEL; pnl++)
        report(CI_RCPA_ENABLE_PANEL, g_selected, (pnl << 8) | (g_panel_assign[pnl] != 0));
}

static void report_camera_list(void)
{
    for (int cam = 1; cam <= MAX_CAM; cam++)
        report(CI_RCPA_ENABLE_CAMERA, g_selected, (cam << 8) | (g_cam[cam].connected != 0));
}

int syscam_list_request(void) { lock(); report_camera_list(); unlock(); return 1; }
int syscam_range_request(int non_multi) { (void)non_multi; return syscam_list_request(); }
int panel_list_request(void) { lock(); report_panel_list(); unlock(); return 1; }
int panel_range_request(void) { return panel_list_request(); }

int _syscam_status_request(int cam_no, unsigned char *com)
{
    (void)com;
    if (cam_no < 1 || cam_no > MAX_CAM)
        return 0;
    lock();
    report(CI_RCPA_ENABLE_CAMERA, g_selected, (cam_no << 8) | (g_cam[cam_no].connected != 0));
    unlock();
    return 1;
}

int _panel_status_request(int pnl_no, unsigned char *com)
{
    (void)com;
    if (pnl_no < 1 || pnl_no > MAX_PANEL)
        return 0;
    lock();
    report_panel(pnl_no);
    unlock();
    return 1;
}

/* This program's own panel is the one numbered by set_HostNumber. */
int panel_self_sgl_gp_request(void) { return _panel_status_request(g_host, NULL); }

int panel_assign_chg_request(int pnl_no, int cam_no)
{
    if (pnl_no < 1 || pnl_no > MAX_PANEL || cam_no < 0 || cam_no > MAX_CAM)
        return 0;
    lock();
    g_panel_assign[pnl_no] = cam_no;
    report_panel(pnl_no);
    unlock();
    return 1;
}

int set_panel_assign_backup_table(unsigned short pnl_no, unsigned short cam_no)
{
    if (pnl_no < 1 || pnl_no > MAX_PANEL || cam_no > MAX_CAM)
        return 0;
    g_panel_backup[pnl_no] = cam_no;
    return 1;
}

int pnl_gp_assign_reset_request(int pnl_no)
{
    if (pnl_no < 1 || pnl_no > MAX_PANEL)
        return 0;
    return panel_assign_chg_request(pnl_no, g_panel_backup[pnl_no]);
}

int pnl_gp_assign_reset_all_request(void)
{
    for (int pnl = 1; pnl <= MAX_PANEL; pnl++)
        pnl_gp_assign_reset_request(pnl);
    return 1;
}

/* ---- bars characters: sent rows go out from t_sendTextData -------------------------- */

#define TEXT_QUEUE 32

typedef struct { int cam; int row; char text[TEXT_LEN + 1]; } text_t;
static text_t g_text_queue[TEXT_QUEUE];
static int g_text_count;

int set_kind_of_text_data(int kind) { g_text_kind = kind; return kind; }

int send_text_data(int func, int kind, unsigned char row, unsigned char column, const char *data)
{
    (void)func;
    if (kind != g_text_kind || row < 1 || row > TEXT_ROWS || !data)
        return 0;
    lock();
    int ok = valid_cam(g_selected) && g_text_count < TEXT_QUEUE;
    if (ok) {
        text_t *t = &g_text_queue[g_text_count++];
        size_t len = column < TEXT_LEN ? column : TEXT_LEN;
        t->cam = g_selected;
        t->row = row;
        memset(t->text, 0, sizeof(t->text));
        strncpy(t->text, data, len);
    }
    unlock();
    return ok;
}

static void deliver_texts(void)
{
    for (int i = 0; i < g_text_count; i++) {
        text_t *t = &g_text_queue[i];
        strcpy(g_cam[t->cam].text[t->row], t->text);
        report(CI_BARS_CHARACTER, t->cam, t->row);
    }
    g_text_count = 0;
}

unsigned int t_sendTextData(void *arg) { (void)arg; serve_until_stopped(deliver_texts); return 0; }

/* Reads a row of the selected camera into strdata (TEXT_LEN + 1 bytes); returns its length. */
int get_text_data(int kind, unsigned char row, char *strdata)
{
    if (kind != g_text_kind || row < 1 || row > TEXT_ROWS || !valid_cam(g_selected))
        return 0;
    strcpy(strdata, g_cam[g_selected].text[row]);
    return (int)strlen(strdata);
}

/* ---- file transfer: t_file_trans moves each transfer on step by step ---------------- */

/* Cnalib.FileTransStatus */
enum {
    FTS_IDLE, FTS_REQUEST_SEND, FTS_SENDING, FTS_SENT, FTS_WAIT_ANSWER, FTS_SUCCEEDED_SEND,
    FTS_FAILED_SEND, FTS_REQUEST_RECEIVE, FTS_WAIT_RECEIVE, FTS_RECEIVING, FTS_WAIT_RE_RECEIVE,
    FTS_RECEIVED, FTS_FAILED_RECEIVE, FTS_DATA_RED
};

#define FT_SLOTS 8
#define FT_FILES 16
#define FT_CHUNK 256

typedef struct { unsigned char kind, obj_name, obj_no; unsigned int no; } file_key_t;
typedef struct { int used; file_key_t key; unsigned int size; unsigned char *data; } file_t;
typedef struct {
    int status;
    file_key_t key;
    unsigned int size, cksum, done;
    unsigned char *data;
} transfer_t;

static file_t g_files[FT_FILES];
static transfer_t g_ft[FT_SLOTS];

static int same_key(const file_key_t *a, const file_key_t *b)
{
    return a->kind == b->kind && a->no == b->no && a->obj_name == b->obj_name && a->obj_no == b->obj_no;
}

static file_t *find_file(const file_key_t *key, int create)
{
    for (int i = 0; i < FT_FILES; i++)
        if (g_files[i].used && same_key(&g_files[i].key, key))
            return &g_files[i];
    for (int i = 0; create && i < FT_FILES; i++)
        if (!g_files[i].used) {
            g_files[i].used = 1;
            g_files[i].key = *key;
            return &g_files[i];
        }
    return NULL;
}

static unsigned int checksum(const unsigned char *data, unsigned int size)
{
    unsigned int sum = 0;
    for (unsigned int i = 0; i < size; i++)
        sum += data[i];
    return sum;
}

static int start_transfer(int status, unsigned char kind, unsigned int no, unsigned char obj_name,
                          unsigned char obj_no, unsigned int size, unsigned int cksum, const unsigned char *p)
{
    int index = -1;
    lock();
    for (int i = 0; i < FT_SLOTS && index < 0; i++)
        if (g_ft[i].status == FTS_IDLE)
            index = i;
    if (index >= 0) {
        transfer_t *t = &g_ft[index];
        memset(t, 0, sizeof(*t));
        t->status = status;
        t->key.kind = kind; t->key.no = no; t->key.obj_name = obj_name; t->key.obj_no = obj_no;
        t->size = size;
        t->cksum = cksum;
        if (status == FTS_REQUEST_SEND) {
            t->data = malloc(size ? size : 1);
            memcpy(t->data, p, size);
        }
    }
    unlock();
    return index;
}

int request_file_send(unsigned char kind, unsigned int no, unsigned char obj_name, unsigned char obj_no,
                      unsigned int size, unsigned int cksum, unsigned short ext_target,
                      const unsigned char *p, int cnu_trans)
{
    (void)ext_target; (void)cnu_trans;
    if (!p)
        return -1;
    return start_transfer(FTS_REQUEST_SEND, kind, no, obj_name, obj_no, size, cksum, p);
}

int request_file_receive(unsigned char kind, unsigned int no, unsigned char obj_name, unsigned char obj_no,
                         unsigned int size, unsigned int cksum, unsigned short ext_target,
                         unsigned char *p, int cnu_trans)
{
    (void)ext_target; (void)cnu_trans; (void)p;
    return start_transfer(FTS_REQUEST_RECEIVE, kind, no, obj_name, obj_no, size, cksum, NULL);
}

static void step_transfer(transfer_t *t)
{
    file_t *f;
    switch (t->status) {
    case FTS_REQUEST_SEND: t->status = FTS_SENDING; break;
    case FTS_SENDING:
        t->done = t->size - t->done > FT_CHUNK ? t->done + FT_CHUNK : t->size;
        if (t->done == t->size) t->status = FTS_SENT;
        break;
    case FTS_SENT: t->status = FTS_WAIT_ANSWER; break;
    case FTS_WAIT_ANSWER:
        /* the camera keeps the file only when it arrived whole */
        f = checksum(t->data, t->size) == t->cksum ? find_file(&t->key, 1) : NULL;
        if (f) {
            free(f->data);
            f->data = t->data;
            f->size = t->size;
            t->data = NULL;
        }
        t->status = f ? FTS_SUCCEEDED_SEND : FTS_FAILED_SEND;
        break;
    case FTS_REQUEST_RECEIVE: t->status = FTS_WAIT_RECEIVE; break;
    case FTS_WAIT_RECEIVE:
        f = find_file(&t->key, 0);
        if (f) {
            t->size = f->size;
            t->data = malloc(f->size ? f->size : 1);
            memcpy(t->data, f->data, f->size);
        }
        t->status = f ? FTS_RECEIVING : FTS_FAILED_RECEIVE;
        break;
    case FTS_RECEIVING:
        t->done = t->size - t->done > FT_CHUNK ? t->done + FT_CHUNK : t->size;
        if (t->done == t->size) t->status = FTS_RECEIVED;
        break;
    }
}

static void step_transfers(void)
{
    for (int i = 0; i < FT_SLOTS; i++)
        step_transfer(&g_ft[i]);
}

unsigned int t_file_trans(void *arg) { (void)arg; serve_until_stopped(step_transfers); return 0; }

static transfer_t *transfer(int index) { return (index >= 0 && index < FT_SLOTS && g_ft[index].status != FTS_IDLE) ? &g_ft[index] : NULL; }

int check_file_trans(int index) { transfer_t *t = transfer(index); return t ? t->status : FTS_IDLE; }
int get_ft_percentage(int index) { transfer_t *t = transfer(index); return t ? (t->size ? (int)(100ULL * t->done / t->size) : 100) : 0; }
unsigned int get_ft_data_size(int index) { transfer_t *t = transfer(index); return t ? t->size : 0; }

int get_ft_receive_data(int index, unsigned char *buf)
{
    lock();
    transfer_t *t = transfer(index);
    int ok = t && buf && (t->status == FTS_RECEIVED || t->status == FTS_DATA_RED);
    if (ok) {
        memcpy(buf, t->data, t->size);
        t->status = FTS_DATA_RED;
    }
    unlock();
    return ok;
}

int release_file_trans(int index)
{
    lock();
    transfer_t *t = transfer(index);
    if (t) {
        free(t->data);
        memset(t, 0, sizeof(*t));
    }
    unlock();
    return t != NULL;
}

static void reset_transfers(void)
{
    for (int i = 0; i < FT_SLOTS; i++) {
        free(g_ft[i].data);
        memset(&g_ft[i], 0, sizeof(g_ft[i]));
    }
    g_text_count = 0;
}
