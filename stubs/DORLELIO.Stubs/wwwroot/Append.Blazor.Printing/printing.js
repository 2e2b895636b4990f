// Stand-in for Append.Blazor.Printing's script (not served by any registry here): prints a PDF,
// given by URL or as base64 text, through a hidden iframe.
export function print(printable, base64) {
    let url = printable;
    let objectUrl = null;
    if (base64) {
        const bytes = Uint8Array.from(atob(printable), c => c.charCodeAt(0));
        objectUrl = URL.createObjectURL(new Blob([bytes], { type: "application/pdf" }));
        url = objectUrl;
    }

    return new Promise(resolve => {
        const frame = document.createElement("iframe");
        frame.style.position = "fixed";
        frame.style.width = "0";
        frame.style.height = "0";
        frame.style.border = "0";
        frame.onload = () => {
            frame.contentWindow.focus();
            frame.contentWindow.print();
            // The print dialog blocks until closed; the frame is removed after it.
            setTimeout(() => {
                frame.remove();
                if (objectUrl) {
                    URL.revokeObjectURL(objectUrl);
                }
                resolve();
            }, 1000);
        };
        frame.src = url;
        document.body.appendChild(frame);
    });
}
