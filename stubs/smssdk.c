/* Stand-in for the native SMS SDK library and the gateway behind it, built as libSmsSdk.so for the
 * DllImport name "SmsSdk.dll" in src/include.cs. It sends no SMS: it keeps the gateway's book in
 * gateway.txt and records accepted messages in outbox.txt, both in the current directory. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_LINES 1024
#define LINE_SIZE 2048
#define CHARS_PER_SMS 70

/* One batch item, laid out as include.SmsSend (SmsSend2, SmsSend3) marshals it. */
typedef struct {
    char szMobile[32];
    char szMsg[1024];
    int lSmsID;
} SmsItem;

/* One message of a send, wherever its strings and ID live. */
typedef struct {
    const char *mobile;
    const char *msg;
    int *id;
} Message;

typedef struct {
    char corp[32], name[64], passwd[64];
    int balance;
} Account;

static char book[MAX_LINES][LINE_SIZE];
static int book_lines;
static int connected, use_gateway, through_gateway;
static char connected_corp[32], connected_name[64];

/* Reads gateway.txt into book; -1 when it can't be read. */
static int load_book(void)
{
    FILE *f = fopen("gateway.txt", "r");
    if (!f)
        return -1;
    book_lines = 0;
    while (book_lines < MAX_LINES && fgets(book[book_lines], LINE_SIZE, f))
        book[book_lines][strcspn(book[book_lines], "\r\n")] = 0, book_lines++;
    fclose(f);
    return 0;
}

static void save_book(void)
{
    FILE *f = fopen("gateway.txt", "w");
    if (!f)
        return;
    for (int i = 0; i < book_lines; i++)
        fprintf(f, "%s\n", book[i]);
    fclose(f);
}

/* Splits "account <corpID> <loginName> <password> <balance>" on single spaces, so that an empty
 * password stored by Sms_ChangePasswd still reads back as a field. */
static int parse_account(const char *line, Account *a)
{
    char copy[LINE_SIZE], *rest = copy, *field[4];
    if (strncmp(line, "account ", 8) != 0)
        return 0;
    snprintf(copy, sizeof copy, "%s", line + 8);
    for (int i = 0; i < 4; i++)
        if (!(field[i] = strsep(&rest, " ")))
            return 0;
    snprintf(a->corp, sizeof a->corp, "%s", field[0]);
    snprintf(a->name, sizeof a->name, "%s", field[1]);
    snprintf(a->passwd, sizeof a->passwd, "%s", field[2]);
    a->balance = atoi(field[3]);
    return 1;
}

/* The book line of the account with this corp ID and login name, with the account in a; -1 when
 * there is none. */
static int find_account(const char *corp, const char *name, Account *a)
{
    for (int i = 0; i < book_lines; i++)
        if (parse_account(book[i], a) && !strcmp(a->corp, corp) && !strcmp(a->name, name))
            return i;
    return -1;
}

static int connected_account(Account *a)
{
    if (!connected || load_book() < 0)
        return -1;
    return find_account(connected_corp, connected_name, a);
}

static void store_account(int line, const Account *a)
{
    snprintf(book[line], LINE_SIZE, "account %s %s %s %d", a->corp, a->name, a->passwd, a->balance);
    save_book();
}

/* Whether the book holds a "<kind> <word>" line whose word is value (or, for keywords, in it). */
static int listed(const char *kind, const char *value)
{
    size_t n = strlen(kind);
    for (int i = 0; i < book_lines; i++) {
        const char *word = book[i] + n + 1;
        if (strncmp(book[i], kind, n) != 0 || book[i][n] != ' ' || !*word)
            continue;
        if (strcmp(kind, "keyword") == 0 ? strstr(value, word) != NULL : strcmp(value, word) == 0)
            return 1;
    }
    return 0;
}

/* One SMS for each 70 characters begun, counting UTF-8 characters, not bytes. */
static int sms_needed(const char *text)
{
    int chars = 0;
    for (const unsigned char *p = (const unsigned char *)text; *p; p++)
        chars += (*p & 0xC0) != 0x80;
    return chars == 0 ? 1 : (chars + CHARS_PER_SMS - 1) / CHARS_PER_SMS;
}

/* The highest ID in outbox.txt, or 0; with want_id, instead 1 when that ID is of corp, else 0. */
static int scan_outbox(int want_id, const char *corp)
{
    char line[LINE_SIZE], line_corp[32];
    int id, highest = 0;
    FILE *f = fopen("outbox.txt", "r");
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f)) {
        if (sscanf(line, "%d\t%31[^\t]", &id, line_corp) != 2)
            continue;
        if (want_id && id == want_id && !strcmp(line_corp, corp)) {
            fclose(f);
            return 1;
        }
        if (id > highest)
            highest = id;
    }
    fclose(f);
    return want_id ? 0 : highest;
}

/* Checks the messages as a whole, then records them all; the SMS they took, or an error code. */
static int send_all(Message *m, int count, const char *ext, const char *when)
{
    Account a;
    int line = connected_account(&a), needed = 0;
    if (line < 0)
        return -1;
    for (int i = 0; i < count; i++) {
        if (listed("blacklist", m[i].mobile))
            return -5;
        if (listed("keyword", m[i].msg))
            return -4;
        needed += sms_needed(m[i].msg);
    }
    if (a.balance < needed)
        return -3;
    a.balance -= needed;
    store_account(line, &a);

    char now[32], text[LINE_SIZE];
    time_t t = time(NULL);
    strftime(now, sizeof now, "%Y-%m-%d %H:%M:%S", localtime(&t));
    int next = scan_outbox(0, NULL) + 1;
    FILE *out = fopen("outbox.txt", "a");
    for (int i = 0; i < count; i++) {
        /* Tabs and line breaks of a multi-line text would split its outbox line. */
        snprintf(text, sizeof text, "%s", m[i].msg);
        for (char *p = text; *p; p++)
            if (*p == '\t' || *p == '\r' || *p == '\n')
                *p = ' ';
        *m[i].id = next + i;
        if (out)
            fprintf(out, "%d\t%s\t%s\t%s\t%s\t%s\t%d\t%s\n", next + i, a.corp, through_gateway ? "gateway" : "direct",
                    ext, m[i].mobile, *when ? when : now, sms_needed(m[i].msg), text);
    }
    if (out)
        fclose(out);
    return needed;
}

static int send_one(const char *ext, const char *mobile, const char *msg, const char *when, int *id)
{
    Message m = { mobile, msg, id };
    return send_all(&m, 1, ext, when);
}

static int send_batch(SmsItem *items, int count)
{
    Message m[count > 0 ? count : 1];
    for (int i = 0; i < count; i++)
        m[i] = (Message){ items[i].szMobile, items[i].szMsg, &items[i].lSmsID };
    return send_all(m, count, "", "");
}

void Sms_UseGateway(int flag)
{
    use_gateway = flag;
}

/* Server name, time-out and window handle are not needed to check an account in the book. */
int Sms_Connect(const char *pServer, int lCorpID, const char *pLoginName, const char *pPasswd, int lTimerOut, void *lHandle)
{
    Account a;
    connected = 0;
    if (load_book() < 0)
        return -1;
    snprintf(connected_corp, sizeof connected_corp, "%d", lCorpID);
    if (find_account(connected_corp, pLoginName, &a) < 0 || strcmp(a.passwd, pPasswd) != 0)
        return -3;
    snprintf(connected_name, sizeof connected_name, "%s", pLoginName);
    through_gateway = use_gateway;
    connected = 1;
    return 0;
}

void Sms_DisConnect(void)
{
    connected = 0;
}

int Sms_KYSms(void)
{
    Account a;
    return connected_account(&a) < 0 ? -1 : a.balance;
}

int Sms_Send(const char *pMobile, const char *pMsg, int *lSmsID)
{
    return send_one("", pMobile, pMsg, "", lSmsID);
}

int Sms_Send2(const char *pSendExNum, const char *pMobile, const char *pMsg, int *lSmsID)
{
    return send_one(pSendExNum, pMobile, pMsg, "", lSmsID);
}

int Sms_Send3(const char *pSendExNum, const char *pMobile, const char *pMsg, const char *pTimer, int *lSmsID)
{
    return send_one(pSendExNum, pMobile, pMsg, pTimer, lSmsID);
}

/* The UDH flag only tells how the real gateway splits long texts; nothing here needs it. */
int Sms_SendEx(SmsItem *ptr, int lCount, int lUdhAndMsgFlag)
{
    return send_batch(ptr, lCount);
}

int Sms_SendEx2(SmsItem *ptr, int lCount, int lUdhAndMsgFlag)
{
    return send_batch(ptr, lCount);
}

int Sms_SendEx3(SmsItem *ptr, int lCount, int lUdhAndMsgFlag)
{
    return send_batch(ptr, lCount);
}

int Sms_Status(int lSmsID)
{
    Account a;
    if (connected_account(&a) < 0)
        return -1;
    return scan_outbox(lSmsID, a.corp) ? 1 : -3;
}

int Sms_ChangePasswd(const char *pOldPasswd, const char *pNewPasswd)
{
    Account a;
    int line = connected_account(&a);
    if (line < 0)
        return -1;
    if (strcmp(a.passwd, pOldPasswd) != 0)
        return -3;
    snprintf(a.passwd, sizeof a.passwd, "%s", pNewPasswd);
    store_account(line, &a);
    return 0;
}
