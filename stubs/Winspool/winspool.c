/*
 * Stand-in for winspool.drv, the Windows print spooler API that MoneyBox calls (Mono has none).
 * MoneyBox.dll.config maps "winspool.drv" to this library (libwinspool.so). It hands the raw
 * bytes a program writes between StartDocPrinter and EndDocPrinter to the CUPS printer it opened
 * (the default printer here) as one raw job. Only the calls MoneyBox makes are here; handles are
 * small integers held in the pointer-sized handles MoneyBox declares (IntPtr). Built by
 * MoneyBox/MoneyBox.csproj:
 *   gcc -shared -fPIC -o libwinspool.so winspool.c -l:libcups.so.2
 */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

/* the few libcups 2 calls used (libcups.so.2; declared here so no -dev package is needed) */
typedef struct _http_s http_t;
extern int cupsCreateJob(http_t *http, const char *name, const char *title, int num_options, void *options);
extern int cupsStartDocument(http_t *http, const char *name, int job_id, const char *docname, const char *format, int last_document);
extern int cupsWriteRequestData(http_t *http, const char *buffer, size_t length);
extern int cupsFinishDocument(http_t *http, const char *name);
#define CUPS_HTTP_DEFAULT	((http_t *)0)
#define HTTP_STATUS_CONTINUE	100
#define IPP_STATUS_OK_EVENTS_COMPLETE	7	/* last successful-ok-* status */

typedef struct { char *pDocName; char *pOutputFile; char *pDatatype; } DOC_INFO_1;

#define MAXPRINTERS 8
static struct { char *name; int job; } printers[MAXPRINTERS];	/* handle = index + 1 */

static int valid(intptr_t h) { return h > 0 && h <= MAXPRINTERS && printers[h - 1].name; }

int OpenPrinterA(const char *pPrinterName, intptr_t *phPrinter, void *pDefault)
{
	int i;
	if (!pPrinterName || !*pPrinterName) return 0;
	for (i = 0; i < MAXPRINTERS; i++)
		if (!printers[i].name) {
			printers[i].name = strdup(pPrinterName);
			printers[i].job = 0;
			*phPrinter = i + 1;
			return 1;
		}
	return 0;
}

int ClosePrinter(intptr_t hPrinter)
{
	if (!valid(hPrinter)) return 0;
	free(printers[hPrinter - 1].name);
	printers[hPrinter - 1].name = NULL;
	return 1;
}

/* returns the job id, 0 on failure; the datatype is always raw */
int StartDocPrinterA(intptr_t hPrinter, int Level, DOC_INFO_1 *pDocInfo)
{
	const char *title;
	int job;
	if (!valid(hPrinter) || Level != 1) return 0;
	title = pDocInfo && pDocInfo->pDocName ? pDocInfo->pDocName : "Print";
	job = cupsCreateJob(CUPS_HTTP_DEFAULT, printers[hPrinter - 1].name, title, 0, NULL);
	if (job <= 0) return 0;
	if (cupsStartDocument(CUPS_HTTP_DEFAULT, printers[hPrinter - 1].name, job, title,
			"application/vnd.cups-raw", 1) != HTTP_STATUS_CONTINUE) return 0;
	printers[hPrinter - 1].job = job;
	return job;
}

int StartPagePrinter(intptr_t hPrinter) { return valid(hPrinter) && printers[hPrinter - 1].job; }

int EndPagePrinter(intptr_t hPrinter) { return valid(hPrinter) && printers[hPrinter - 1].job; }

int WritePrinter(intptr_t hPrinter, const char *pBuf, unsigned int cbBuf, unsigned int *pcWritten)
{
	*pcWritten = 0;
	if (!valid(hPrinter) || !printers[hPrinter - 1].job) return 0;
	if (cupsWriteRequestData(CUPS_HTTP_DEFAULT, pBuf, cbBuf) != HTTP_STATUS_CONTINUE) return 0;
	*pcWritten = cbBuf;
	return 1;
}

int EndDocPrinter(intptr_t hPrinter)
{
	int ok;
	if (!valid(hPrinter) || !printers[hPrinter - 1].job) return 0;
	ok = cupsFinishDocument(CUPS_HTTP_DEFAULT, printers[hPrinter - 1].name) <= IPP_STATUS_OK_EVENTS_COMPLETE;
	printers[hPrinter - 1].job = 0;
	return ok;
}
