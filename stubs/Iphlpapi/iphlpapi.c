/*
 * Stand-in for Iphlpapi.dll's NotifyIpInterfaceChange (Windows IP Helper API) on Linux, loaded by
 * Mono as libIphlpapi.so next to the program. It watches the kernel's rtnetlink link and address
 * groups on a thread of its own and calls the callback on each interface or address change, with
 * no interface row (NULL) and the notification type: 0 parameter change, 1 added, 2 deleted,
 * 3 initial notification.
 */
#include <linux/netlink.h>
#include <linux/rtnetlink.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

typedef void (*IpInterfaceChangeCallback)(void *callerContext, void *row, int notificationType);

struct notification {
	int fd;
	IpInterfaceChangeCallback callback;
	void *context;
	int initial;
};

static void *watch(void *arg)
{
	struct notification *n = arg;
	char buf[8192];
	if (n->initial)
		n->callback(n->context, NULL, 3);
	for (;;) {
		ssize_t len = recv(n->fd, buf, sizeof buf, 0);
		if (len <= 0)
			break;
		for (struct nlmsghdr *h = (struct nlmsghdr *)buf; NLMSG_OK(h, (size_t)len); h = NLMSG_NEXT(h, len)) {
			switch (h->nlmsg_type) {
			case RTM_NEWADDR: case RTM_NEWLINK:
				n->callback(n->context, NULL, h->nlmsg_type == RTM_NEWLINK ? 0 : 1);
				break;
			case RTM_DELADDR: case RTM_DELLINK:
				n->callback(n->context, NULL, 2);
				break;
			}
		}
	}
	return NULL;
}

/* family: 0 both (AF_UNSPEC), 2 IPv4 (AF_INET), 23 IPv6 (Windows AF_INET6). Returns 0 (NO_ERROR). */
int NotifyIpInterfaceChange(int family, IpInterfaceChangeCallback callback, void *callerContext,
			    int initialNotification, void **notificationHandle)
{
	struct sockaddr_nl sa;
	pthread_t thread;
	struct notification *n = calloc(1, sizeof *n);
	if (!n)
		return 8; /* ERROR_NOT_ENOUGH_MEMORY */
	memset(&sa, 0, sizeof sa);
	sa.nl_family = AF_NETLINK;
	sa.nl_groups = RTMGRP_LINK | (family != 23 ? RTMGRP_IPV4_IFADDR : 0) | (family != 2 ? RTMGRP_IPV6_IFADDR : 0);
	n->fd = socket(AF_NETLINK, SOCK_RAW, NETLINK_ROUTE);
	if (n->fd < 0 || bind(n->fd, (struct sockaddr *)&sa, sizeof sa) < 0) {
		if (n->fd >= 0)
			close(n->fd);
		free(n);
		return 50; /* ERROR_NOT_SUPPORTED */
	}
	n->callback = callback;
	n->context = callerContext;
	n->initial = initialNotification;
	if (pthread_create(&thread, NULL, watch, n) != 0) {
		close(n->fd);
		free(n);
		return 8;
	}
	pthread_detach(thread);
	*notificationHandle = n;
	return 0;
}
